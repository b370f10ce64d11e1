namespace Rendario.Common.Metadata
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Edits the metadata collections in a collection editor. DetectorQuantified is abstract, so
    /// for a DetectorCollection the editor offers the three detector kinds.
    /// </summary>
    public class CustomCollectionEditor : CollectionEditor
    {
        public CustomCollectionEditor(Type type)
            : base(type)
        {
        }

        protected override Type[] CreateNewItemTypes()
        {
            if (typeof(DetectorCollection).IsAssignableFrom(CollectionType))
            {
                return new[] { typeof(AnalyticalDetectorQuantified), typeof(ImagingDetectorQuantified), typeof(ScanningDetectorQuantified) };
            }
            return base.CreateNewItemTypes();
        }
    }

    /// <summary>
    /// Edits a DateTime? in a drop-down date and time picker.
    /// </summary>
    public class DateTimePickerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (service == null)
            {
                return value;
            }
            var picker = new DateTimePicker
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm:ss",
                Value = value is DateTime ? (DateTime)value : DateTime.Now
            };
            service.DropDownControl(picker);
            return picker.Value;
        }
    }

    /// <summary>
    /// Edits a custom section's XML as text in the multiline string editor and keeps the parsed
    /// node.
    /// </summary>
    public class XmlNodeEditor : UITypeEditor
    {
        private readonly MultilineStringEditor textEditor = new MultilineStringEditor();
        private readonly XmlNodeConverter converter = new XmlNodeConverter();

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return textEditor.GetEditStyle(context);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var text = textEditor.EditValue(context, provider, converter.ConvertToString(value));
            return converter.ConvertFrom(context, null, text);
        }
    }
}
