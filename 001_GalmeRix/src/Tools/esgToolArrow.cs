/*
 * Selects, moves and resizes graphics on a RenderBox with the mouse, and edits the selection from
 * the keyboard. OnMouseDown hit-tests in priority order: handles of the selection group, handles
 * of selected graphics, bodies of selected graphics, bodies of any graphic, and otherwise empty
 * space, which can start a rubber-band selection. The result is stored in selectMode, which
 * OnMouseMove and OnMouseUp read. rectSelection does two jobs: it is the rubber band, and its End
 * is the last snapped point, used to turn mouse movement into move deltas. LastPoint exposes the
 * handle being dragged through CurrentHandle.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GalmeRix.Tools
{

    internal class esgToolArrow : esgTool
    {
        /// <summary>
        /// Drag state chosen in OnMouseDown: None does nothing, NetSelection grows the rubber band,
        /// Move shifts every selected graphic, and Size drags one handle.
        /// </summary>
        enum SelectionMode
        {
            None = 0,
            NetSelection = 1,
            Move = 2,
            Size = 3
           }
        /// <summary>
        /// Set when a drag actually changed geometry, so OnMouseUp raises a redline change only for
        /// real edits.
        /// </summary>
        bool _blnGraphicChanged;
        /// <summary>
        /// Handle being dragged during the current mouse move, or -1; LastPoint reads it.
        /// </summary>
        int CurrentHandle = -1;
        /// <summary>
        /// Handle index (1 or more) grabbed on mouse down; it is passed to MoveHandleTo on every
        /// move.
        /// </summary>
        int resizedObjectHandle;
        esgGraphic selectedObject;
        SelectionMode selectMode;
        /// <summary>
        /// Start is the mouse-down snap point; End is updated on every left-drag move.
        /// </summary>
        esgLine rectSelection = new esgLine();

        /// <summary>
        /// Only clears the prompt; base Init is not called, so _blnComplete is not reset here.
        /// </summary>
        public override void Init(RenderBox drawArea)
        {
            drawArea.RaisePrompt("");
        }

        public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
            _blnGraphicChanged = false;
            esgGroup grp;
            int handle;
            selectMode = SelectionMode.None;

            grp = drawArea.Redlines.SelectionGroup;
            if ((grp != null))
            {
                // test for selection group handle selected
                handle = PointOnHandle(e.World, grp, drawArea);
                // A hit on a group handle wins outright, so graphics under it are not tested.
                if (handle > 0)
                {
                    selectMode = SelectionMode.Size;
                    selectedObject = grp;
                    resizedObjectHandle = handle;
                    return;
                }
            }

            // test for graphic handle selected
            foreach (esgGraphic Graphic in drawArea.Redlines.SelectionTopDown(drawArea))
            {
                handle = PointOnHandle(e.World, Graphic, drawArea);
                if (handle > 0)
                {
                    selectMode = SelectionMode.Size;
                    selectedObject = Graphic;
                    resizedObjectHandle = handle;
                    // Grabbing one graphic's handle narrows the selection to that graphic alone; a
                    // bitmap is left unselected while LockBitmaps is set.
                    drawArea.Redlines.UnselectAll();
                    Graphic.Selected = true;
                    if (Graphic is esgBitmap)
                    {
                        Graphic.Selected = !drawArea.Redlines.LockBitmaps;
                    }
                    return;
                }
            }

            // test for graphic body selected
            if (selectMode == SelectionMode.None)
            {
                esgGraphic ObjectSelected = null;
                foreach (esgGraphic Graphic in drawArea.Redlines.SelectionTopDown(drawArea))
                {
                    // Locked bitmaps are invisible to body picking.
                    if (!(Graphic is esgBitmap) || !drawArea.Redlines.LockBitmaps)
                    {
                        // Any result above -1 counts, so a handle hit also picks the graphic here.
                        if (PointOnHandle(e.World, Graphic, drawArea) > -1)
                        {
                            ObjectSelected = Graphic;
                            break;
                        }
                    }
                }

                // test for any graphic body selected
                if (ObjectSelected == null)
                {
                    // Second pass over all graphics, so a selected graphic is picked before an
                    // unselected one stacked above it.
                    foreach (esgGraphic Graphic in drawArea.Redlines.TopDown(drawArea))
                    {
                        if (!(Graphic is esgBitmap) || !drawArea.Redlines.LockBitmaps)
                        {
                            if (PointOnHandle(e.World, Graphic, drawArea) > -1)
                            {
                                ObjectSelected = Graphic;
                                break;
                            }
                        }
                    }
                }

                if (ObjectSelected != null)
                {
                    selectMode = SelectionMode.Move;
                    // Clicking an object that is already selected keeps a multi-selection intact
                    // so the whole set moves together; Ctrl adds to the selection instead of
                    // replacing it.
                    if ((Control.ModifierKeys & Keys.Control) == 0 && !ObjectSelected.Selected)
                    {
                        drawArea.Redlines.UnselectAll();
                    }
                    ObjectSelected.Selected = true;
                    if (ObjectSelected is esgBitmap)
                    {
                        ObjectSelected.Selected = !drawArea.Redlines.LockBitmaps;
                    }
                    selectedObject = ObjectSelected;
                    drawArea.SetCursor(Cursors.SizeAll);
                }
            }

            // start selection rectangle
            if (selectMode == SelectionMode.None)
            {
                // A click on empty space without Ctrl clears the selection; the rubber band starts
                // only if _blnSelectionBox is on.
                if ((Control.ModifierKeys & Keys.Control) == 0)
                {
                    drawArea.Redlines.UnselectAll();
                }
                if (drawArea._blnSelectionBox)
                {
                    selectMode = SelectionMode.NetSelection;
                }
            }

            // Reset to zero length at the snap point, so the first move delta is measured from the
            // click.
            rectSelection = new esgLine(e.Snap, e.Snap);
            if (selectMode == SelectionMode.NetSelection)
            {
                // The RenderBox receives the rectangle only in NetSelection mode, so it is drawn
                // only then.
                drawArea.rectSelection = rectSelection;
            }

            drawArea.RefreshDrawing();
            return;
        }

        /// <summary>
        /// Returns the 1-based index of the first handle whose 6x6 view-pixel square contains the
        /// point, 0 for a body hit, or -1 for a miss. For example, a handle at view (100,50) gives
        /// a square from X=97, Y=47; under RectangleF.Contains, x from 97 up to but not including
        /// 103 is a hit.
        /// </summary>
        private int PointOnHandle(esgPoint PointWorld, esgGraphic Graphic, RenderBox TheRenderBox)
        {
            RectangleF rectHandle = new RectangleF(0, 0, 6, 6);
            esgPoint ptView = (esgPoint)TheRenderBox.TransWorldToView(PointWorld);
            esgPoint ptHandle;
            for (int i = 1; i <= Graphic.HandleCount; i++)
            {
                ptHandle = (esgPoint)TheRenderBox.TransWorldToView(Graphic.GetHandle(i));
                rectHandle.X = (float)ptHandle.X - 3f;
                rectHandle.Y = (float)ptHandle.Y - 3f;
                if (rectHandle.Contains((PointF)ptView))
                {
                    return i;
                }
            }
            if (Graphic.PointInObject(ptView, TheRenderBox))
            {
                return 0;
            }
            return -1;
        }

        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {
            // The hover test converts e.X and e.Y itself instead of using e.World.
            esgPoint PointWorld = drawArea.TransViewToWorld(e.X, e.Y);
            int handle = default(int);

            // change cursor shape
            if (e.Button == MouseButtons.None)
            {
                Cursor CursorValue = null;
                esgGroup grp;

                grp = drawArea.Redlines.SelectionGroup;
                // While a selection group exists, only its handles set the cursor, and the method
                // returns before individual graphics are checked.
                if ((grp != null))
                {
                    // test for selection group handle selected
                    handle = PointOnHandle(PointWorld, grp, drawArea);
                    if (handle > 0)
                    {
                        CursorValue = grp.GetHandleCursor(handle);
                    }
                    if (CursorValue == null)
                    {
                        CursorValue = Cursors.Default;
                    }
                    drawArea.SetCursor(CursorValue);
                    return;
                }

                // test for graphic handle selected
                foreach (esgGraphic Graphic in drawArea.Redlines.SelectionTopDown(drawArea))
                {
                    handle = PointOnHandle(PointWorld, Graphic, drawArea);
                    if (handle > 0)
                    {
                        CursorValue = Graphic.GetHandleCursor(handle);
                        break;
                    }
                }
                if (CursorValue == null)
                {
                    CursorValue = Cursors.Default;
                }
                drawArea.SetCursor(CursorValue);
                return;
            }

            // left mouse button pressed
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            double deltaX;
            double deltaY;
            // The delta is measured from the previous move. For example, a click at (10,10)
            // followed by a move to (12,15) gives (2,5), and End becomes (12,15); a next move to
            // (13,15) gives (1,0).
            deltaX = e.Snap.X - rectSelection.End.X;
            deltaY = e.Snap.Y - rectSelection.End.Y;

            // Cleared on every move, so LastPoint reports a handle only while sizing.
            CurrentHandle = -1;

            // move handle
            if (selectMode == SelectionMode.Size)
            {
                if ((selectedObject != null))
                {
                    // The handle is placed at the absolute snap point, not shifted by the delta.
                    selectedObject.MoveHandleTo(e.Snap, resizedObjectHandle);
                    CurrentHandle = resizedObjectHandle;
                    drawArea.RaiseGraphicModified(selectedObject);
                    drawArea.ToolTipText(selectedObject.Readout(drawArea));
                    drawArea.RefreshDrawing();
                    _blnGraphicChanged = true;
                }
            }

            // move selected object
            if (selectMode == SelectionMode.Move)
            {
                // Every selected graphic is moved, not only selectedObject.
                foreach (esgGraphic Graphic in drawArea.Redlines.Selection)
                {
                    Graphic.Move(deltaX, deltaY);
                    _blnGraphicChanged = true;
                }
                drawArea.SetCursor(Cursors.SizeAll);
                drawArea.RefreshDrawing();
            }

            // size selection rectangle
            if (selectMode == SelectionMode.NetSelection)
            {
                // The rubber band's End tracks the pointer, and the method returns early.
                rectSelection.End = e.Snap;
                drawArea.InvalidateDrawing();
                drawArea.RaisePrompt("Drag left to right to select objects completely contained or right to left to select objects that touch the selection rectangle");
                return;
            }
            // Stores the position so the next move's delta is relative to it.
            rectSelection.End = e.Snap;
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            drawArea.ToolTipText("");

            // select items touching selection rectangle
            if (selectMode == SelectionMode.NetSelection)
            {
                // The rectangle is detached from the RenderBox before selecting, so it is no
                // longer drawn.
                drawArea.rectSelection = null;
                drawArea.Redlines.SelectInRectangle(rectSelection, drawArea);
                // This reset makes a rubber-band release report "Edit" if _blnGraphicChanged was
                // left set.
                selectMode = SelectionMode.None;
            }

            drawArea.Capture = false;
            drawArea.RefreshDrawing();
            if (_blnGraphicChanged)
            {
                string MoveOrEdit = "Edit";
                // A move drag is reported as "Move"; a handle drag is reported as "Edit".
                if (selectMode == SelectionMode.Move)
                {
                    MoveOrEdit = "Move";
                }
                drawArea.RaiseRedlineChanged(MoveOrEdit);
            }

            // raise up menu
            if (e.Button == MouseButtons.Right)
            {
                System.Drawing.Point pnt = drawArea.PointToScreen(new Point(e.X, e.Y));
                // With a selection, the redline menu opens only when EditRedlineMenu allows it;
                // with nothing selected, the command menu opens.
                if (drawArea.Redlines.CountSelected > 0)
                {
                    if (drawArea.EditRedlineMenu)
                    {
                        UpdateRedlineMenuState(drawArea);
                        drawArea.menuRedlines.Show(pnt);
                    }
                }
                else
                {
                    drawArea.menuCommands.Show(pnt);
                }
            }
            drawArea.SelectionChanged();
        }
        /// <summary>
        /// Enables or disables every item in the redline menu together, depending on whether
        /// anything is selected.
        /// </summary>
        private void UpdateRedlineMenuState(RenderBox drawArea)
        {
            bool blnEnabled = (drawArea.Redlines.FirstSelected != null);
            foreach (ToolStripItem mnu in drawArea.menuRedlines.Items)
            {
                mnu.Enabled = blnEnabled;
            }
        }

        /// <summary>
        /// Arrow keys nudge the selection by one grid step: Up adds GridY, Down subtracts it, Left
        /// and Right use GridX.
        /// </summary>
        public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    drawArea.Redlines.DeleteSelected();
                    drawArea.RaiseRedlineChanged("Delete");
                    drawArea.RefreshDrawing();
                    drawArea.SelectionChanged();
                    break;
                case Keys.Up:
                    drawArea.Redlines.MoveSelected(0, drawArea.GridY);
                    drawArea.RaiseRedlineChanged("Move Up");
                    drawArea.RefreshDrawing();
                    break;
                case Keys.Down:
                    drawArea.Redlines.MoveSelected(0, (-drawArea.GridY));
                    drawArea.RaiseRedlineChanged("Move Down");
                    drawArea.RefreshDrawing();
                    break;
                case Keys.Left:
                    drawArea.Redlines.MoveSelected((-drawArea.GridX), 0);
                    drawArea.RaiseRedlineChanged("Move Left");
                    drawArea.RefreshDrawing();
                    break;
                case Keys.Right:
                    drawArea.Redlines.MoveSelected(drawArea.GridX, 0);
                    drawArea.RaiseRedlineChanged("Move Right");
                    drawArea.RefreshDrawing();
                    break;
                // Insert and Backspace affect only graphics that implement IPolyHelper; the change
                // is raised even if none do.
                case Keys.Insert:
                    foreach (esgGraphic Graphic in drawArea.Redlines.Selection)
                    {
                        if (Graphic is IPolyHelper)
                        {
                            (Graphic as IPolyHelper).AppendPoint();
                        }
                    }

                    drawArea.RaiseRedlineChanged("Append Point");
                    drawArea.RefreshDrawing();
                    break;
                case Keys.Back:
                    foreach (esgGraphic Graphic in drawArea.Redlines.Selection)
                    {
                        if (Graphic is IPolyHelper)
                        {
                            (Graphic as IPolyHelper).TruncatePoint();
                        }
                    }
                    drawArea.RaiseRedlineChanged("Truncate Point");
                    drawArea.RefreshDrawing();
                    break;
            }
        }

        /// <summary>
        /// Only a single selected text box, dimension or callout opens the text editor.
        /// </summary>
        public override void OnDoubleClick(RenderBox drawArea, System.EventArgs e)
        {
            if (drawArea.Redlines.SingleItemSelected)
            {
                esgGraphic g = drawArea.Redlines.FirstSelected;
                if (g is esgTextBox || g is esgDimension || g is esgCallOut)
                {
                    drawArea.EditRedlineText(g);
                }
            }
        }

        public override esgPoint LastPoint()
        {
            // -1 means no handle is being dragged, so NullPoint is returned; otherwise the dragged
            // graphic supplies the reference point for that handle.
            if ((CurrentHandle == -1))
            {
                return esgPoint.NullPoint();
            }
            else
            {
                return selectedObject.OrthoRefPoint(CurrentHandle);
            }
        }

    }
}
