// Stand-in for DevExpress (LookAndFeel, Skins, UserSkins), which no package registry serves here: skins are names, and the chosen skin is kept as state; nothing is painted.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    /// <summary>A registered skin.</summary>
    public class SkinContainer
    {
        /// <summary>Creates the skin of the name.</summary>
        public SkinContainer(string skinName) { SkinName = skinName; }

        /// <summary>The skin's name.</summary>
        public string SkinName { get; private set; }
    }

    /// <summary>The registry of skins; it starts with the standard skins.</summary>
    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager("Caramel", "Black", "Blue", "Lilian", "MoneyTwins", "TheAsphaltWorld", "iMaginary");
        private readonly List<SkinContainer> skins = new List<SkinContainer>();

        private SkinManager(params string[] names) { Register(names); }

        /// <summary>The registry of the application.</summary>
        public static SkinManager Default
        {
            get { return defaultManager; }
        }

        /// <summary>The registered skins, in the order of registration.</summary>
        public SkinContainer[] Skins
        {
            get { lock (skins) return skins.ToArray(); }
        }

        /// <summary>Registers the skins of the names that are not registered yet.</summary>
        internal void Register(params string[] names)
        {
            lock (skins)
                foreach (string name in names)
                    if (!skins.Exists(s => s.SkinName == name)) skins.Add(new SkinContainer(name));
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The bonus skins.</summary>
    public static class BonusSkins
    {
        /// <summary>Registers the bonus skins; a repeated call changes nothing.</summary>
        public static void Register()
        {
            DevExpress.Skins.SkinManager.Default.Register("AppleX", "Coffee", "darkSide", "GlassOceans", "LiquidSky", "LondonLiquidSky",
                "pumpkin", "springtime", "Stardust", "summer", "Valentine", "Xmas2008Blue");
        }
    }

    /// <summary>The office skins.</summary>
    public static class OfficeSkins
    {
        /// <summary>Registers the office skins; a repeated call changes nothing.</summary>
        public static void Register()
        {
            DevExpress.Skins.SkinManager.Default.Register("Office2007Black", "Office2007Blue", "Office2007Green", "Office2007Pink", "Office2007Silver");
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The look of the application's controls; only the skin's name is kept.</summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();

        private UserLookAndFeel() { SkinName = "Caramel"; }

        /// <summary>The look of the application.</summary>
        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel; }
        }

        /// <summary>The name of the chosen skin.</summary>
        public string SkinName { get; private set; }

        /// <summary>Chooses the skin of the name.</summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}
