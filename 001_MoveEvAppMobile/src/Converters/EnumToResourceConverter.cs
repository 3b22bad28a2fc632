using Xamarin.Forms;

namespace Move.EvApp.Mobile.Converters
{
    /// <summary>
    /// Maps values to resources using this namespace as the enum namespace.
    /// </summary>
    public class EnumToResourceConverter : BaseConverterMap<object, object>
    {
        protected override string EnumNameSpace { get; } = typeof(EnumToResourceConverter).Namespace;
    }
}
