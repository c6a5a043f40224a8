/*
 * Shows a property under a custom caption by wrapping an existing descriptor. DisplayName is
 * answered from a PropertyDisplayNameAttribute found on the wrapped descriptor, and every other
 * member it overrides is forwarded unchanged. Values, editors and change notification therefore
 * act on the original property, and only the shown name differs.
 */
using System;
using System.ComponentModel;


namespace Fenvarex.BM.Texgen
{
	// Wraps a property descriptor: DisplayName comes from PropertyDisplayNameAttribute,
	// everything else is forwarded to the wrapped descriptor.
	public class PropertyDisplayPropertyDescriptor : PropertyDescriptor
	{
		/// <summary>
		/// The wrapped descriptor. Every override below reads through it, so values and metadata
		/// stay those of the original property.
		/// </summary>
		private readonly PropertyDescriptor basePropertyDescriptor;

		/// <summary>
		/// The descriptor is also handed to the base constructor, so the base MemberDescriptor
		/// starts from the wrapped descriptor's data.
		/// </summary>
		public PropertyDisplayPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
			: base(basePropertyDescriptor)
		{
			this.basePropertyDescriptor = basePropertyDescriptor;
		}

		public override string DisplayName
		{
			get {
				// Looks the attribute up by its type in the wrapped descriptor's attributes. If
				// nothing of that type comes back, the as-cast leaves attr null.
				PropertyDisplayNameAttribute attr =
					basePropertyDescriptor.Attributes[typeof(PropertyDisplayNameAttribute)] as PropertyDisplayNameAttribute;
				// Without the attribute, the wrapped descriptor's own DisplayName is used, so
				// unmarked properties are captioned as before.
				return (attr != null) ? attr.PropertyDisplayName : basePropertyDescriptor.DisplayName;
			}
		}

		/// <summary>
		/// These are pass-throughs. Type, read-only state, converter, attributes, category,
		/// description, browsability and name all come from the wrapped descriptor, so a grid
		/// filters and edits the property as it would without the wrapper.
		/// </summary>
		public override Type ComponentType { get { return basePropertyDescriptor.ComponentType; } }
		public override bool IsReadOnly { get { return basePropertyDescriptor.IsReadOnly; } }
		public override Type PropertyType { get { return basePropertyDescriptor.PropertyType; } }
		public override TypeConverter Converter { get { return basePropertyDescriptor.Converter; } }
		public override AttributeCollection Attributes { get { return basePropertyDescriptor.Attributes; } }
		public override string Category { get { return basePropertyDescriptor.Category; } }
		public override string Description { get { return basePropertyDescriptor.Description; } }
		public override bool IsBrowsable { get { return basePropertyDescriptor.IsBrowsable; } }
		public override string Name { get { return basePropertyDescriptor.Name; } }

		/// <summary>
		/// Value operations go straight to the wrapped descriptor with the same component, so
		/// reads, writes, resets, editors, child properties and change handlers act on the real
		/// property.
		/// </summary>
		public override bool CanResetValue(object component) { return basePropertyDescriptor.CanResetValue(component); }
		public override object GetValue(object component) { return basePropertyDescriptor.GetValue(component); }
		public override void ResetValue(object component) { basePropertyDescriptor.ResetValue(component); }
		public override void SetValue(object component, object value) { basePropertyDescriptor.SetValue(component, value); }
		public override bool ShouldSerializeValue(object component) { return basePropertyDescriptor.ShouldSerializeValue(component); }
		public override object GetEditor(Type editorBaseType) { return basePropertyDescriptor.GetEditor(editorBaseType); }
		public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter) { return basePropertyDescriptor.GetChildProperties(instance, filter); }
		public override void AddValueChanged(object component, EventHandler handler) { basePropertyDescriptor.AddValueChanged(component, handler); }
		public override void RemoveValueChanged(object component, EventHandler handler) { basePropertyDescriptor.RemoveValueChanged(component, handler); }
	}	// class PropertyDisplayPropertyDescriptor
}	// namespace Fenvarex.BM.Texgen
