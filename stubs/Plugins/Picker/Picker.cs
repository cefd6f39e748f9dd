// Stand-in of the Picker plug-in (scroll-wheel pickers, not available here): a wheel of itemCount
// items whose texts come from its picker. Nothing is drawn; ScrollAt selects an item at once and
// calls OnSelectItem of the picker on the wheel's object or above it.
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Picker
{
    public enum InitialPosition { SelectItemIndex }

    public class MassivePickerScrollRect : MonoBehaviour
    {
        [Serializable]
        public class ItemSelectEvent : UnityEvent<int> { }

        public int itemCount;
        public InitialPosition initialPosition;
        public int initialPositionItemIndex;

        public void ScrollAt(int index, bool immediate)
        {
            ExampleMassiveStringPicker picker = GetComponentInParent<ExampleMassiveStringPicker>();
            if (picker != null) picker.OnSelectItem(index);
        }
    }

    /// <summary>The base of a picker: the text of each item of a wheel, and what selecting one does.</summary>
    public abstract class ExampleMassiveStringPicker : MonoBehaviour
    {
        public abstract string GetText(int columnIndex, int index);
        public abstract void OnSelectItem(int index);
    }
}
