using System;
using System.ComponentModel;
using BELVOVEX.NET;
namespace ElvaVo
{
    /// <summary>
    /// Wraps a property descriptor so that labels come from LangDic, while value access is passed
    /// on to the wrapped descriptor.
    /// </summary>
    class MyPropDesc : PropertyDescriptor
    {
        private PropertyDescriptor _PropDesc;
        public MyPropDesc(PropertyDescriptor propDesc)
            : base(propDesc)
        {
            _PropDesc = propDesc;
        }
        public override String Category
        {
            get
            {
                return LangDic.GetText(_PropDesc.Category);
            }
        }
        public override String DisplayName
        {
            get
            {
                // The lookup key is the wrapped descriptor's Description, not its Name, so a
                // Description of "Width" looks up "Width".
                String s = LangDic.GetText(_PropDesc.Description);
                // An empty translation falls back to the raw property name.
                return (s.Length > 0) ? s : _PropDesc.Name;
            }
        }
        public override String Description
        {
            get
            {
                // Uses the same key with a suffix, so "Width" becomes "Width_desc".
                return LangDic.GetText(_PropDesc.Description + "_desc");
            }
        }
        public override Type ComponentType
        {
            get
            {
                return _PropDesc.ComponentType;
            }
        }
        public override Boolean IsReadOnly
        {
            get
            {
                // The property is shown as editable even when the wrapped descriptor is read-only.
                return false;
            }
        }
        public override Type PropertyType
        {
            get
            {
                return _PropDesc.PropertyType;
            }
        }
        public override Boolean CanResetValue(Object component)
        {
            // Each value member expects a PropertyBag, and any other component fails the cast with
            // InvalidCastException; the call then goes to the object that Unwrap returns.
            return _PropDesc.CanResetValue(((PropertyBag)component).Unwrap);
        }
        public override Object GetValue(Object component)
        {
            return _PropDesc.GetValue(((PropertyBag)component).Unwrap);
        }
        public override void ResetValue(Object component)
        {
            _PropDesc.ResetValue(((PropertyBag)component).Unwrap);
        }
        public override void SetValue(Object component, Object value)
        {
            _PropDesc.SetValue(((PropertyBag)component).Unwrap, value);
        }

        public override Boolean ShouldSerializeValue(Object component)
        {
            return _PropDesc.ShouldSerializeValue(((PropertyBag)component).Unwrap);
        }
    }
}
