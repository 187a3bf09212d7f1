// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// The shapes of a ShapeContainer. Adding a shape makes the container its parent.
    /// </summary>
    public class ShapeCollection : System.Collections.ObjectModel.Collection<Shape>
    {
        private readonly ShapeContainer m_oOwner;

        internal ShapeCollection(ShapeContainer Owner)
        {
            m_oOwner = Owner;
        }

        public void AddRange(Shape[] Shapes)
        {
            foreach (Shape TheShape in Shapes)
            {
                Add(TheShape);
            }
        }

        protected override void InsertItem(int index, Shape item)
        {
            base.InsertItem(index, item);
            item.Parent = m_oOwner;
            m_oOwner.Invalidate();
        }
    }
}
