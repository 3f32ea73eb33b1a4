using System;

namespace zaldaRex
{
    /// <summary>How far an item was dragged since the last report.</summary>
    public class MoveItemEventArgs : EventArgs
    {
        public int m_DeltaX;
        public int m_DeltaY;

        public MoveItemEventArgs(int dx, int dy)
        {
            m_DeltaX = dx;
            m_DeltaY = dy;
        }
    }

    /// <summary>The new zoom step of a sheet.</summary>
    public class ZoomEventArgs : EventArgs
    {
        public int m_ZoomIndex;

        public ZoomEventArgs(int zoomIndex)
        {
            m_ZoomIndex = zoomIndex;
        }
    }

    public class MoveParentEventArgs : EventArgs
    {
    }
}
