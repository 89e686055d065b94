using System.Drawing;

namespace PelviDex.Properties
{
    /// <summary>
    /// The ribbon's images. Their files are not in the code: each is a blank bitmap of the ribbon's size
    /// (32 pixels for a large image and the settings icons, 16 for a small one).
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap HelpIcon => Blank(32);
        internal static Bitmap Panel1Button1Large => Blank(32);
        internal static Bitmap Panel1Button1Small => Blank(16);
        internal static Bitmap Panel1Button2Large => Blank(32);
        internal static Bitmap Panel1Button2Small => Blank(16);
        internal static Bitmap Panel2Button1Large => Blank(32);
        internal static Bitmap Panel2Button1Small => Blank(16);
        internal static Bitmap Panel2Button2Large => Blank(32);
        internal static Bitmap Panel2Button2Small => Blank(16);
        internal static Bitmap Panel2Button3Large => Blank(32);
        internal static Bitmap Panel2Button3Small => Blank(16);
        internal static Bitmap Panel2Button4Large => Blank(32);
        internal static Bitmap Panel2Button4Small => Blank(16);
        internal static Bitmap Panel2Button5Large => Blank(32);
        internal static Bitmap Panel2Button5Small => Blank(16);
        internal static Bitmap Panel2Button6Large => Blank(32);
        internal static Bitmap Panel2Button6Small => Blank(16);
        internal static Bitmap Panel2Button7Large => Blank(32);
        internal static Bitmap Panel2Button7Small => Blank(16);
        internal static Bitmap Panel2Button8Large => Blank(32);
        internal static Bitmap Panel2Button8Small => Blank(16);
        internal static Bitmap Panel2Button9Large => Blank(32);
        internal static Bitmap Panel2Button9Small => Blank(16);
        internal static Bitmap Panel2Button10Large => Blank(32);
        internal static Bitmap Panel2Button10Small => Blank(16);
        internal static Bitmap Panel3Button1Large => Blank(32);
        internal static Bitmap Panel3Button1Small => Blank(16);
        internal static Bitmap Panel3Button2Large => Blank(32);
        internal static Bitmap Panel3Button2Small => Blank(16);
        internal static Bitmap Panel4Button1Large => Blank(32);
        internal static Bitmap Panel4Button1Small => Blank(16);
        internal static Bitmap Panel4Button2Large => Blank(32);
        internal static Bitmap Panel4Button2Small => Blank(16);
        internal static Bitmap Panel5Button1Large => Blank(32);
        internal static Bitmap Panel5Button1Small => Blank(16);
        internal static Bitmap Panel5Button2Large => Blank(32);
        internal static Bitmap Panel5Button2Small => Blank(16);
        internal static Bitmap Panel5Button3Large => Blank(32);
        internal static Bitmap Panel5Button3Small => Blank(16);
        internal static Bitmap Panel6Button1Large => Blank(32);
        internal static Bitmap Panel6Button1Small => Blank(16);
        internal static Bitmap Panel6Button2Large => Blank(32);
        internal static Bitmap Panel6Button2Small => Blank(16);
        internal static Bitmap Panel6Button3Large => Blank(32);
        internal static Bitmap Panel6Button3Small => Blank(16);
        internal static Bitmap Panel6Button4Large => Blank(32);
        internal static Bitmap Panel6Button4Small => Blank(16);
        internal static Bitmap Panel7Button1Large => Blank(32);
        internal static Bitmap Panel7Button1Small => Blank(16);
        internal static Bitmap Panel7Button2Large => Blank(32);
        internal static Bitmap Panel7Button2Small => Blank(16);
        internal static Bitmap Panel7Button3Large => Blank(32);
        internal static Bitmap Panel7Button3Small => Blank(16);
        internal static Bitmap Panel7Button4Large => Blank(32);
        internal static Bitmap Panel7Button4Small => Blank(16);
        internal static Bitmap Panel7Button5Large => Blank(32);
        internal static Bitmap Panel7Button5Small => Blank(16);
        internal static Bitmap Panel7Button6Large => Blank(32);
        internal static Bitmap Panel7Button6Small => Blank(16);
        internal static Bitmap Panel7Button7Large => Blank(32);
        internal static Bitmap Panel7Button7Small => Blank(16);
        internal static Bitmap Panel7Button8Large => Blank(32);
        internal static Bitmap Panel7Button8Small => Blank(16);
        internal static Bitmap Panel8Button1Large => Blank(32);
        internal static Bitmap Panel8Button1Small => Blank(16);
        internal static Bitmap Panel8Button2Large => Blank(32);
        internal static Bitmap Panel8Button2Small => Blank(16);
        internal static Bitmap Panel8Button3Large => Blank(32);
        internal static Bitmap Panel8Button3Small => Blank(16);
        internal static Bitmap Panel8Button4Large => Blank(32);
        internal static Bitmap Panel8Button4Small => Blank(16);
        internal static Bitmap Panel9Button1Large => Blank(32);
        internal static Bitmap Panel9Button1Small => Blank(16);
        internal static Bitmap Panel9Button2Large => Blank(32);
        internal static Bitmap Panel9Button2Small => Blank(16);
        internal static Bitmap Panel9Button3Large => Blank(32);
        internal static Bitmap Panel9Button3Small => Blank(16);
        internal static Bitmap Panel9Button4Large => Blank(32);
        internal static Bitmap Panel9Button4Small => Blank(16);
        internal static Bitmap PreferencesIcon => Blank(32);
        internal static Bitmap SettingsButton1Large => Blank(32);
        internal static Bitmap SettingsButton1Small => Blank(16);
        internal static Icon SetupIcon => Icon.FromHandle(Blank(32).GetHicon());
    }
}
