// Stand-in for Microsoft.VisualBasic.PowerPacks (Visual Basic Power Packs, assembly
// Microsoft.VisualBasic.PowerPacks.Vs): the line and rectangle shapes that the designer files draw
// on a ShapeContainer. Only the members that the program calls.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>A shape drawn by the ShapeContainer that holds it.</summary>
    public abstract class Shape
    {
        private Color m_BorderColor = SystemColors.WindowText;
        private int m_BorderWidth = 1;

        public string Name { get; set; }

        internal ShapeContainer Container { get; set; }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; Refresh(); }
        }

        public int BorderWidth
        {
            get { return m_BorderWidth; }
            set { m_BorderWidth = value; Refresh(); }
        }

        /// <summary>Repaints the container.</summary>
        public void Refresh()
        {
            if (Container != null) Container.UpdateShapes();
        }

        internal abstract void Draw(Graphics g, Pen pen);
    }

    /// <summary>A line from (X1,Y1) to (X2,Y2).</summary>
    public class LineShape : Shape
    {
        private int m_X1, m_Y1, m_X2, m_Y2;

        public int X1 { get { return m_X1; } set { m_X1 = value; Refresh(); } }
        public int Y1 { get { return m_Y1; } set { m_Y1 = value; Refresh(); } }
        public int X2 { get { return m_X2; } set { m_X2 = value; Refresh(); } }
        public int Y2 { get { return m_Y2; } set { m_Y2 = value; Refresh(); } }

        internal override void Draw(Graphics g, Pen pen)
        {
            g.DrawLine(pen, m_X1, m_Y1, m_X2, m_Y2);
        }
    }

    /// <summary>A rectangle border at Location with Size.</summary>
    public class RectangleShape : Shape
    {
        private Point m_Location;
        private Size m_Size;

        public Point Location { get { return m_Location; } set { m_Location = value; Refresh(); } }
        public Size Size { get { return m_Size; } set { m_Size = value; Refresh(); } }

        public int Width
        {
            get { return m_Size.Width; }
            set { Size = new Size(value, m_Size.Height); }
        }

        internal override void Draw(Graphics g, Pen pen)
        {
            g.DrawRectangle(pen, m_Location.X, m_Location.Y, m_Size.Width, m_Size.Height);
        }
    }

    /// <summary>The shapes of a ShapeContainer.</summary>
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> m_Shapes = new List<Shape>();
        private readonly ShapeContainer m_Owner;

        internal ShapeCollection(ShapeContainer owner)
        {
            m_Owner = owner;
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Container = m_Owner;
                m_Shapes.Add(shape);
            }
            m_Owner.UpdateShapes();
        }

        public IEnumerator<Shape> GetEnumerator() { return m_Shapes.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return m_Shapes.GetEnumerator(); }
    }

    /// <summary>
    /// Holds the shapes and paints them on its parent, under the parent's other controls, as the
    /// real container does. It stays hidden itself: on Mono a transparent control over the parent
    /// would hide the controls that the X server stacks below it.
    /// </summary>
    public class ShapeContainer : UserControl
    {
        private Control m_PaintedParent;

        public ShapeContainer()
        {
            Visible = false;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; private set; }

        /// <summary>Repaints the shapes on the parent.</summary>
        internal void UpdateShapes()
        {
            if (Parent != null) Parent.Invalidate(Bounds, false);
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (m_PaintedParent != null) m_PaintedParent.Paint -= Parent_Paint;
            m_PaintedParent = Parent;
            if (m_PaintedParent != null) m_PaintedParent.Paint += Parent_Paint;
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(Left, Top);
            foreach (Shape shape in Shapes)
            {
                using (Pen pen = new Pen(shape.BorderColor, shape.BorderWidth))
                {
                    shape.Draw(e.Graphics, pen);
                }
            }
            e.Graphics.TranslateTransform(-Left, -Top);
        }
    }
}
