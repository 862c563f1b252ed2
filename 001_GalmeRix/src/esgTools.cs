/// <summary>
/// 	Which tool is currently selected by the mouse for performing operations in a
/// 	drawing
/// </summary>
public enum esgTools
{
	Arrow,
	Pan,
	DrawLine,
	DrawPolyline,
	DrawPolygon,
	DrawRectangle,
	DrawEllipse,
	DrawTextBox,
	DrawDimension,
	DrawSymbol,
	Window,
	BooleanOpterations,
	DrawArc,
	DrawBitmap,
	DrawAngle,
	DrawPolyDimension,
	DrawArcDimension,
    DrawCallOut
}
