using System;
using System.ComponentModel;


namespace Fenvarex.BM.Texgen
{
	// TypeConverter to substitute the PropertyDisplayName attribute
	public class PropertyDisplayConverter : TypeConverter
	{
		// Override PropertyDescriptorCollection
		// to substitute our wrapped descriptors.
		public override PropertyDescriptorCollection
			GetProperties(ITypeDescriptorContext context,
				object instance, Attribute[] filters)
		{
			// Passing true skips any ICustomTypeDescriptor on instance, so the list comes from the
			// type's own properties.
			PropertyDescriptorCollection pdc
				 = new PropertyDescriptorCollection(null);
			PropertyDescriptorCollection pdcOrig =
				 TypeDescriptor.GetProperties(instance, filters, true);

			foreach (PropertyDescriptor pd in pdcOrig) {
				pdc.Add(new PropertyDisplayPropertyDescriptor(pd));
			}
			return pdc;
		}


		/// <summary>
		/// Returning true makes the property grid call GetProperties and use the wrapped
		/// descriptors.
		/// </summary>
		public override bool GetPropertiesSupported(
			 ITypeDescriptorContext context)
		{
			return true;
		}
	}	// class PropertyDisplayConverter
}	// namespace Fenvarex.BM.Texgen
