#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// Lets a borderless form be dragged by any control whose mouse handlers are wired to the
    /// Container_ methods below.
    /// </summary>
    public class BaseMovableForm : Form
	{
		#region Member Vars
		protected bool CanMove = true;
		protected int FormOrigLeft;
		protected int FormOrigTop;
		protected Rectangle LastWorkingArea;
		protected int MouseDownX;
		protected int MouseDownY;
		protected bool Dragging;

        protected int BorderDiff
        {
            get { return Size.Height - ClientSize.Height; }
        }

		#endregion

        /// <summary>
        /// Happens at the end of a window drag.
        /// </summary>
        protected event MouseEventHandler EndMove;
        
        /// <summary>
        /// Mouse down event handler.  Hook this up in the form's inheritors.
        /// </summary>
        protected void Container_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag, so right-clicks for menus never move the
            // window.
            if (e.Button != MouseButtons.Left) return;
            if (!CanMove) return;

            Dragging = true;
            // Uses screen coordinates, not e.X/e.Y, so the offset stays correct while the form
            // moves under the cursor.
            MouseDownX = Cursor.Position.X;
            MouseDownY = Cursor.Position.Y;
            FormOrigTop = Top;
            FormOrigLeft = Left;
            Cursor = Cursors.NoMove2D;
        }

        /// <summary>
        /// Mouse move event handler.  Hook this up in the form's inheritors.
        /// </summary>
        protected void Container_MouseMove(object sender, MouseEventArgs e)
        {
            if (!Dragging) return;
            if (!CanMove) return;

            // The new position is the start position plus the cursor's total travel since the
            // press, so there is no drift between events. A cursor moved 30 right and 10 down puts
            // the form 30 right and 10 down of where it began.
            Top = FormOrigTop + (Cursor.Position.Y - MouseDownY);
            Left = FormOrigLeft + (Cursor.Position.X - MouseDownX);
        }

        /// <summary>
        /// Mouse up event handler.  Hook this up in the form's inheritors.
        /// </summary>
        protected void Container_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    Dragging = false;
                    Cursor = Cursors.Default;
                    
                    if (EndMove != null) EndMove(sender, e);
                    
                    break;
            }
        }

        /// <summary>
        /// Mouse leave event handler.  Hook this up in the form's inheritors.
        /// </summary>
        protected void Container_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control ends the drag without raising EndMove, so listeners never see an
            // aborted move.
            Dragging = false;
            Cursor = Cursors.Default;
        }
    }
}
