/*
 * Keeps an ObservableUniqueCollection of conditions and sets each condition's parent to the
 * IElParent given at construction before every insert or replace reaches the base class; a null
 * parent is refused with ArgumentException.
 */
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures
{
    public class SwiftelConditionsCollection : ObservableUniqueCollection<SwiftElCondition>
    {
        private readonly IElParent m_parent;

        public SwiftelConditionsCollection(IElParent parent)
        {
            if (parent == null)
            {
                throw new System.ArgumentException("", "parent");
            }
            m_parent = parent;
        }

        protected override void SetItem(int index, SwiftElCondition item)
        {
            // The parent is set before the base call runs, so it is in place whatever the base
            // then does with the item.
            item.SetParent(m_parent);
            base.SetItem(index, item);
        }

        protected override void InsertItem(int index, SwiftElCondition item)
        {
            item.SetParent(m_parent);
            base.InsertItem(index, item);
        }
    }
}
