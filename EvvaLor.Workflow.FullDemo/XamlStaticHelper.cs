/*
 * Hands out XAML schema contexts: every read of SchemaContext builds and returns a new
 * XamlSchemaContext.
 */
namespace XamlStaticHelperNamespace
{
    internal static class _XamlStaticHelper
    {
        internal static System.Xaml.XamlSchemaContext SchemaContext
        {
            get
            {
                return new System.Xaml.XamlSchemaContext();
            }
        }
    }
}
