using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Collections.Generic;
using selnoMex;

namespace GalmeRix
{
    public class esgLayer : List<esgGraphic>
    {
        public enum LayerSelectionFilters
        {
            Selected = 1,
            Reflective = 2,
            Bitmap = 4,
            All = (Selected + Reflective + Bitmap)
        }

        private esgGroup _Selection;
        public bool LockBitmaps;
        public string Name = "";
        public bool Visible = true;
        private esgRegion mrectExtents;

        private const float SCALE_DIMENSION = 0.7F;
        #region ConstructorList
        public esgLayer()
        {
        }

        public esgLayer(esgGraphic Graphic)
        {
            Add(Graphic);
        }

        public esgLayer(params esgGraphic[] Graphics)
        {
            foreach (esgGraphic theGraphic in Graphics)
            {
                Add(theGraphic);
            }
        }

        public esgLayer(esgPolyline Polyline, PolylineAddMode Mode)
        {
            Add(Polyline, Mode);
        }

        #endregion ConstructorList

        #region Debug

        public void DebugPoint(esgPoint pt)
        {
            DebugPoint(pt, Color.Red, false, "");
        }

        public void DebugPoint(esgPoint pt, Color color, bool Label, string Annotation)
        {
            Add(new esgLine(color, 1F,
                            pt.Project(1.0, 90.0),
                            pt.Project(1.0, 270.0)));

            Add(new esgLine(color, 1F,
                            pt.Project(1.0, 0.0),
                            pt.Project(1.0, 180.0)));

            Add(new esgRectangle(color, 1F,
                                 pt.Project(1.0, 135.0),
                                 pt.Project(1.0, 315.0)));

            if (Label)
            {
                esgPoint tmpPt = pt.Project(1.0, 0.0);

                esgText tmpText = new esgText(color,
                                              (float)tmpPt.X,
                                              (float)tmpPt.Y,
                                              String.Format("({0} {1}",
                                                            pt, Annotation));
                tmpText.Scale = 0.3F;
                tmpText.Alignment = TextAlignmentEnum.CL;

                Add(tmpText);
            }
        }

        public void DebugLayer()
        {
            // A copy is walked, since each DebugPoint adds its marks to this layer.
            foreach (esgGraphic thegraphic in this.ToArray())
            {
#if DEBUG
                DebugPoint(thegraphic.BoundingPointCenter,
                           Color.Red,
                           true,
                           thegraphic.GeometryTypeName);
#endif
            }
        }

        public void DebugLayerBoundingPoints()
        {
            foreach (esgGraphic thegraphic in this)
            {
                string sz = "";

                foreach (esgPoint thePt in thegraphic.BoundingPoints())
                {
                    if (sz.Length > 0) { sz += " -- "; }

                    sz += thePt.ToString();
                }
            }
        }

        #endregion Debug

        #region Properties
        public esgRegion Extents
        {
            get
            {
                return (mrectExtents);
            }
        }
        public string SelectionXML
        {
            get
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                System.Xml.XmlElement element = doc.CreateElement("ESBeamTool.Selection.XML");

                this.XMLSave(element, this.Selection);

                doc.AppendChild(element);

                return (doc.OuterXml);
            }
        }

        public esgGroup SelectionGroup
        {
            get
            {
                if (!MultipleItemsSelected) { return (null); }

                this._Selection = new esgGroup(Selection);
                this._Selection.SelectionBox = true;

                return _Selection;
            }
        }

        public bool ItemSelected
        {
            get
            {
                // if any in the layer is selected then there is a group
                return (this.FirstSelected != null);
            }
        }

        public esgRegion SelectionRegion
        {
            get
            {
                esgRegion tmpRegion = esgRegion.Empty;

                foreach (esgGraphic tmpGraphic in this.Selection)
                {
                    tmpRegion.UpdateExtents(tmpGraphic);
                }

                return tmpRegion;
            }
        }

        public bool MultipleItemsSelected
        {
            get
            {
                int intSelected = 0;

                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Selected)
                    {
                        intSelected++;

                        if (intSelected > 1) { return (true); }
                    }
                }

                return (false);
            }
        }

        public int CountSelected
        {
            get
            {
                int intSelected = 0;

                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Selected)
                    {
                        intSelected++;
                    }
                }

                return intSelected;
            }
        }

        public bool SingleItemSelected
        {
            get
            {
                return (this.CountSelected == 1);
            }
        }

        public esgGraphic FirstSelected
        {
            get
            {
                foreach (esgGraphic tmpGraphic in this)
                {
                    if (tmpGraphic.Selected) { return (tmpGraphic); }
                }

                return null;
            }
        }

        public void MarkPoint(esgPoint ThePoint, Color colour)
        {
            this.Add(new esgLine(ThePoint.Project(1.0, 45.0),
                                  ThePoint.Project(1.0, 225.0)) { Color = colour });

            this.Add(new esgLine(ThePoint.Project(1.0, 135.0),
                                 ThePoint.Project(1.0, 315.0)) { Color = colour });

            this.Add(new esgLine(ThePoint.Project(1.0, 0.0),
                                 ThePoint.Project(1.0, 180.0)) { Color = colour });

            this.Add(new esgLine(ThePoint.Project(1.0, 90.0),
                                 ThePoint.Project(1.0, 270.0)) { Color = colour });
        }

        #endregion Properties

        #region Methods
        public new void Add(esgGraphic Graphic)
        {
            if (Graphic == null) { return; }

            base.Add(Graphic);
        }

        public void Add(params esgGraphic[] Graphics)
        {
            if (Graphics == null) { return; }

            foreach (esgGraphic theGraphic in Graphics)
            {
                base.Add(theGraphic);
            }
        }

        public void Add(esgPolyline Polyline, PolylineAddMode Mode)
        {
            if (Mode == PolylineAddMode.Normal)
            {
                this.Add(Polyline);
            }
            else
            {
                for (int i = 0; i < Polyline.NumSegments; i++)
                {
                    this.Add(Polyline.SegmentGraphic(i));
                }
            }
        }

        public void Append(esgLayer Layer)
        {
            foreach (esgGraphic tmpGraphic in Layer)
            {
                base.Add(tmpGraphic.Clone());
            }
        }

        public void CopyGraphicsToLayer(esgLayer DestinationLayer)
        {
            foreach (esgGraphic tmpGraphic in this)
            {
                DestinationLayer.Add(tmpGraphic);
            }
        }

        public esgRegion RefreshExtents()
        {
            this.mrectExtents = esgRegion.Empty;

            foreach (esgGraphic b in this)
            {
                mrectExtents.UpdateExtents(b);
            }

            return mrectExtents;
        }

        public bool GraphicInLayer(esgGraphic theGraphic)
        {
            foreach (esgGraphic gpc in this)
            {
                if (gpc == theGraphic)
                {
                    return true;
                }
            }

            return false;
        }

        #region Draw And Edit
        public void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            esgRectangle r = RefreshExtents();

            r.LineColor = Color.Red;
            r.LineWidth = 3.0F;
            r.Draw(TheRenderBox, dc);
        }

        #endregion Draw And Edit

        #region Selects
        public new void Clear()
        {
            mrectExtents.Clear();

            base.Clear();
        }

        public void UnselectAll()
        {
            for (int i = 0; i < this.Count; i++)
                (this[i]).Selected = false;
        }

        public void SelectAll()
        {
            for (int i = 0; i < this.Count; i++)
            {
                (this[i]).Selected = true;

                if (this[i] is esgBitmap)
                {
                    this[i].Selected = (!LockBitmaps);
                }
            }
        }

        public void Move(double X, double Y)
        {
            foreach (esgGraphic tmpGraphic in this)
            {
                tmpGraphic.Move(X, Y);
            }
        }

        public void MoveSelected(double X, double Y)
        {
            foreach (esgGraphic tmpGraphic in this.Selection)
            {
                tmpGraphic.Move(X, Y);
            }
        }

        public void DeleteSelected()
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Selected)
                {
                    if (!this[i].Locked)
                    {
                        this.RemoveAt(i);
                    }
                }
            }
        }

        public void LabelGraphics(string Name)
        {
            foreach (esgGraphic tmp in this)
            {
                tmp._Name = Name;
            }
        }

        public bool MoveSelectionToBack()
        {
            esgLayer tmpSorting = new esgLayer();

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Selected)
                {
                    tmpSorting.Add(this[i]);
                    this.RemoveAt(i);
                }
            }

            for (int i = 0; i < tmpSorting.Count; i++)
            {
                this.Insert(0, tmpSorting[i]);
            }

            return (Count > 0);
        }

        public bool MoveSelectedToFront()
        {
            esgLayer tmpSorting = new esgLayer();

            // we should maintain the selection order when mloving to front
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Selected)
                {
                    tmpSorting.Add(this[i]);
                    this.RemoveAt(i);
                }
            }

            for (int i = tmpSorting.Count - 1; i >= 0; i--)
            {
                this.Add(tmpSorting[i]);
            }

            return (Count > 0);
        }

        public void FlipSelectedH()
        {
            esgRegion BoundingBox = esgRegion.Empty;
            
            // get the combined selection bounding rect
            foreach (esgGraphic tmpGraphic in this.Selection)
            {
                BoundingBox.UpdateExtents(tmpGraphic);
            }

            esgPoint FlipPoint = BoundingBox.Center;

            // flip all selected gemoetries
            foreach (esgGraphic tmpGraphic in this.Selection)
            {
                tmpGraphic.FlipH(FlipPoint);
            }
        }

        public void FlipSelectedV()
        {
            esgRegion BoundingBox = esgRegion.Empty;

            // get the combined selection bounding rect
            foreach (esgGraphic tmpGraphic in this.Selection)
            {
                BoundingBox.UpdateExtents(tmpGraphic);
            }

            esgPoint FlipPoint = BoundingBox.Center;

            // flip all selected gemoetries
            foreach (esgGraphic tmpGraphic in this.Selection)
            {
                tmpGraphic.FlipV(FlipPoint);
            }
        }

        public void SelectInRectangle(esgLine rectangle, RenderBox TheRenderBox)
        {
            UnselectAll();

            RectangleF rectBounds = rectangle; // conversion

            // we must sort out wich direction we are moveing the rectangle
            if (rectangle.Start.X < rectangle.End.X)
            {
                // left to right select
                foreach (esgGraphic g in this)
                {
                    if (IncludeInFilter(g,TheRenderBox))
                    {
                        bool Geometry_Selected = true; // we stert as true and the first handle that is out knockes it out
                        // see if all the handles are in the selection rectangle
                        for (int i = 0; i < g.HandleCount; i++)
                        {
                            if (!rectBounds.Contains(g.GetHandle(i + 1))) // esgPoint implicitly converted to PointF
                            {
                                Geometry_Selected = false;
                                break;
                            }
                        }
                        // we can set the selection flag
                        g.Selected = Geometry_Selected;

                        if (g is esgBitmap)
                        {
                            g.Selected = (LockBitmaps ? false : Geometry_Selected);
                        }
                    }
                }
            }
            else
            {
                // right top left select
                foreach (esgGraphic o in this)
                {
                    if (o.HandleInRectangle(rectangle) || 
                        o.IntersectsWith(rectangle, TheRenderBox))
                    {
                        if (IncludeInFilter(o, TheRenderBox))
                        {
                            o.Selected = true;

                            if (o is esgBitmap)
                            {
                                o.Selected = (LockBitmaps == false);
                            }
                        }
                    }
                }
            }
        }

        private bool IncludeInFilter(esgGraphic o, RenderBox TheRenderBox)
        {
            bool result = true;
            
            if (!(TheRenderBox.ShowBitmaps))
            {
                if (o is esgBitmap)
                {
                    result = false;
                }
            }

            if (!(o.Reflective))
            {
                if (!(TheRenderBox.ShowAnnotations))
                {
                    result = false;
                }
            }

            return result;
        }
        #endregion Selects

        #region Enumerations
        public IEnumerable<esgGraphic> Selection
        {
            get
            {
                foreach (esgGraphic o in this)
                {
                    if (o.Selected)
                    {
                        yield return o;
                    }
                }
            }
        }

        public IEnumerable<esgGraphic> Reflective
        {
            get
            {
                foreach (esgGraphic o in this)
                {
                    if (o.Reflective &&
                        !(o is esgBitmap))
                    {
                        yield return o;
                    }
                }
            }
        }

        public IEnumerable<esgGraphic> Annotations
        {
            get
            {
                foreach (esgGraphic o in this)
                {
                    if (o.Reflective == false &&
                        !(o is esgBitmap))
                    {
                        yield return o;
                    }
                }
            }
        }

        public IEnumerable<esgGraphic> Bitmaps
        {
            get
            {
                foreach (esgGraphic o in this)
                {
                    if (o is esgBitmap)
                    {
                        yield return o;
                    }
                }
            }
        }

        public IEnumerable<esgGraphic> Vectors
        {
            get
            {
                foreach (esgGraphic o in this)
                {
                    if (!(o is esgBitmap))
                    {
                        yield return o;
                    }
                }
            }
        }

        public IEnumerable<esgGraphic> SelectionTopDown(RenderBox TheRenderBox)
        { 
            int i = Count - 1;

            // iterator.
            while (i >= 0)
            {
                if ((this[i].Selected)  && 
                    (IncludeInFilter(this[i], TheRenderBox)))
                {
                    yield return this[i];
                }

                i--;
            }
        }

        public IEnumerable<esgGraphic> TopDown(RenderBox TheRenderBox)
        { 
            int i = Count - 1;

            // iterator.
            while (i >= 0)
            {
                if (IncludeInFilter(this[i], TheRenderBox))
                {
                    yield return this[i];
                }

                i--;
            }
        }
        #endregion Enumerations

        #endregion Methods

        #region Safety

        public void AddDimenstion(string Caption, esgPoint Start, esgPoint End, float Offset, float Handle, TextAlignmentEnum TextAlignment, Color TextColor, Color LineColor)
        {
            AddDimenstion(Caption, Start, End, Offset, Handle, TextAlignment, TextColor, LineColor, SCALE_DIMENSION);
        }

        public void AddDimenstion(string Caption, esgPoint Start, esgPoint End, double Offset, double Handle, TextAlignmentEnum TextAlignment, Color TextColor, Color LineColor, float TextScale)
        {
            if (Start.X > End.X)
            {
                esgPoint ptTemp = Start;
                Start = End;
                End = ptTemp;
            }

            esgLine TheTargetLine = new esgLine(Start, End);
            TheTargetLine.LineStyle = new Pen(LineColor, 10F);

            esgLine TheLine = TheTargetLine.ParallelLine(Offset);
            esgLine TheTargetHandle = TheLine.ParallelLine(Handle);

            this.Add(TheLine);

            TheLine.LineStyle = new Pen(LineColor, 1F);
            TheLine.LineStyle.EndCap = LineCap.ArrowAnchor;
            TheLine.LineStyle.StartCap = LineCap.ArrowAnchor;

            this.Add(new esgLine(LineColor,
                                 TheTargetLine.Weight,
                                 TheTargetLine.Start,
                                 TheTargetHandle.Start));

            this.Add(new esgLine(LineColor,
                                 TheTargetLine.Weight,
                                 TheTargetLine.End,
                                 TheTargetHandle.End));

            esgText tmpText = new esgText(TextColor, TheTargetLine.Center.X, TheLine.Center.Y, Caption, TextAlignment, TheLine.Angle - 360F, SCALE_DIMENSION);
            tmpText.Scale = TextScale;

            this.Add(tmpText);
        }

        #endregion Safety

        #region XML
       public void XMLSave(XmlNode ParentNode)
        {
            XMLSave(ParentNode, this);
        }

        public void XMLSave(XmlNode ParentNode, System.Collections.IEnumerable Graphics)
        {
            foreach (esgGraphic tmpGraphic in Graphics)
            {
                if (tmpGraphic.IsValid())
                {
                    string elementName = "Line";

                    if (tmpGraphic is esgEllipse)
                    {
                        elementName = "Ellipse";
                    }
                    else if (tmpGraphic is esgBitmap)
                    {
                        elementName = "Bitmap";
                    }
                    else if (tmpGraphic is esgTextBox)
                    {
                        elementName = "TextBox";
                    }
                    else if (tmpGraphic is esgGroup)
                    {
                        elementName = "Group";
                    }
                    else if (tmpGraphic is esgRectangle)
                    {
                        elementName = "Rectangle";
                    }
                    else if (tmpGraphic is esgPolygon)
                    {
                        elementName = "Polygon";
                    }
                    else if (tmpGraphic is esgPolyDimension)
                    {
                        elementName = "PolyDimension";
                    }
                    else if (tmpGraphic is esgPolyline)
                    {
                        elementName = "Polyline";
                    }
                    else if (tmpGraphic is esgDimension)
                    {
                        elementName = "Dimension";
                    }
                    else if (tmpGraphic is esgSymbol)
                    {
                        elementName = "Symbol";
                    }
                    else if (tmpGraphic is esgArc3ptDimension)
                    {
                        elementName = "ArcDimension";
                    }
                    else if (tmpGraphic is esgArc3pt)
                    {
                        elementName = "Arc3pt";
                    }
                    else if (tmpGraphic is esgAngle)
                    {
                        elementName = "Angle";
                    }
                    else if (tmpGraphic is esgCallOut)
                    {
                        elementName = "CallOut";
                    }
                    else if (!(tmpGraphic is esgLine))
                    {
                        // XMLAppend has no element to load it back from.
                        continue;
                    }

                    var element = sytarexXML.AddElement(ParentNode, elementName);

                    tmpGraphic.XMLNodeSave(element);
                }
            }
        }

        public void XMLAppend(XmlNode ParentNode)
        {
            foreach (XmlElement node in ParentNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Layer":
                        this.XMLAppend(node);
                        break;
                    case "Group":
                        esgGroup tmpGroup = new esgGroup();
                        tmpGroup.XMLNodeLoad(node);
                        this.Add(tmpGroup);
                        break;
                    case "Line":
                        esgLine tmpLine = new esgLine();
                        tmpLine.XMLNodeLoad(node);
                        this.Add(tmpLine);
                        break;
                    case "Rectangle":
                        esgRectangle tmpRectangle = new esgRectangle();
                        tmpRectangle.XMLNodeLoad(node);
                        this.Add(tmpRectangle);
                        break;
                    case "Ellipse":
                        esgEllipse tmpEllipse = new esgEllipse();
                        tmpEllipse.XMLNodeLoad(node);
                        this.Add(tmpEllipse);
                        break;
                    case "TextBox":
                        esgTextBox tmpTextBox = new esgTextBox();
                        tmpTextBox.XMLNodeLoad(node);
                        this.Add(tmpTextBox);
                        break;
                    case "Polyline":
                        esgPolyline tmpPolyline = new esgPolyline();
                        tmpPolyline.XMLNodeLoad(node);
                        this.Add(tmpPolyline);
                        break;
                    case "Polygon":
                        esgPolygon tmpPolygon = new esgPolygon();
                        tmpPolygon.XMLNodeLoad(node);
                        this.Add(tmpPolygon);
                        break;
                    case "Dimension":
                        esgDimension tmpDimension = new esgDimension();
                        tmpDimension.XMLNodeLoad(node);
                        this.Add(tmpDimension);
                        break;
                    case "Symbol":
                        esgSymbol tmpSymbol = new esgSymbol();
                        tmpSymbol.XMLNodeLoad(node);
                        this.Add(tmpSymbol);
                        break;
                    case "ArcDimension":
                        esgArc3ptDimension tmpArcDim = new esgArc3ptDimension();
                        tmpArcDim.XMLNodeLoad(node);
                        this.Add(tmpArcDim);
                        break;
                    case "Arc3pt":
                        esgArc3pt tmpArc3pt = new esgArc3pt();
                        tmpArc3pt.XMLNodeLoad(node);
                        this.Add(tmpArc3pt);
                        break;
                    case "Bitmap":
                        esgBitmap tmpBitmap = new esgBitmap();
                        tmpBitmap.XMLNodeLoad(node);
                        this.Add(tmpBitmap);
                        break;
                    case "Angle":
                        esgAngle tmpAngle = new esgAngle();
                        tmpAngle.XMLNodeLoad(node);
                        this.Add(tmpAngle);
                        break;
                    case "PolyDimension":
                        esgPolyDimension tmpDim = new esgPolyDimension();
                        tmpDim.XMLNodeLoad(node);
                        this.Add(tmpDim);
                        break;
                    case "CallOut":
                        esgCallOut tmpCallOut = new esgCallOut();
                        tmpCallOut.XMLNodeLoad(node);
                        this.Add(tmpCallOut);
                        break;
                }
            }
        }

        public void XMLLoad(XmlNode ParentNode)
        {
            this.Clear();

            XMLAppend(ParentNode);
        }
        #endregion XML
    }
}
