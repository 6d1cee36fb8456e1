using System;
using System.ComponentModel;

namespace ElvaVo
{
	internal class PropertyBag : ICustomTypeDescriptor
	{
		protected object _obj;
		protected PropertyDescriptorCollection _propsCollection;

		#region CONSTRUCTOR

		/// <summary>
		/// Only names in props that the object actually has are kept, in the order given. Unknown
		/// names are skipped silently, and an empty array gives an empty grid.
		/// </summary>
		public PropertyBag(object obj, string[] props)
		{
			_obj = obj;
			_propsCollection = new PropertyDescriptorCollection(null);

			{
				PropertyDescriptor prop;
				PropertyDescriptorCollection allProps =
					TypeDescriptor.GetProperties(obj,true);
				for (int i=0; i<props.Length; i++)
				{
					// The lookup ignores case, so "url" matches a property named Url.
					if ((prop = allProps.Find(
						props[i],true)) != null)
					{
						_propsCollection.Add(new MyPropDesc(prop));
					}
				}
			}
        }

		public PropertyBag(object obj)
		{
			_obj = obj;
			_propsCollection = new PropertyDescriptorCollection(null);
			PropertyDescriptorCollection props =
				TypeDescriptor.GetProperties(obj,true);
			for (int i=0; i<props.Count; i++)
			{
				_propsCollection.Add(new MyPropDesc(props[i]));
			}
		}

		#endregion

		#region PROPERTIES

		public object Unwrap
		{
			get { return _obj; }
		}

		#endregion

		#region METHODS

		public virtual AttributeCollection GetAttributes()
		{
			return new AttributeCollection(null);
		}

		public virtual string GetClassName()
		{
			return null;
		}

		public virtual string GetComponentName()
		{
			return null;
		}

		public virtual TypeConverter GetConverter()
		{
			return null;
		}

		public virtual EventDescriptor GetDefaultEvent()
		{
			return null;
		}

		public virtual PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		public virtual object GetEditor(Type editorBaseType)
		{
			return null;
		}

		public virtual EventDescriptorCollection GetEvents(
			Attribute[] attributes)
		{
			return new EventDescriptorCollection(null);
		}

		public virtual EventDescriptorCollection GetEvents()
		{
			return new EventDescriptorCollection(null);
		}

		public virtual PropertyDescriptorCollection GetProperties(
			Attribute[] attributes)
		{
			return _propsCollection;
		}

		public virtual PropertyDescriptorCollection GetProperties()
		{
			return _propsCollection;
		}

		/// <summary>
		/// The grid treats the bag as the owner. Each MyPropDesc must therefore reach the wrapped
		/// object on its own, for example through Unwrap.
		/// </summary>
		public virtual object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		#endregion
	}
}
