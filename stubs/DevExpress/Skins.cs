// Stand-in for DevExpress.Skins (commercial, not served by any registry here). There are no skins
// here, so turning them on does nothing.
namespace DevExpress.Skins
{
    /// <summary>
    /// Stand-in: form skins do not exist here.
    /// </summary>
    public static class SkinManager
    {
        public static void EnableFormSkins()
        {
        }
    }
}
