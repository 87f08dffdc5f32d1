// Stand-in for DevExpress skins (BonusSkins, SkinManager, UserLookAndFeel), written for this project
// on plain WinForms; holds only the members the manager uses. Skins do not exist here: all calls are no-ops.
namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public void SetSkinStyle(string skinName) { }
    }
}
