using System.Drawing;

namespace Licensing
{
    /// <summary>
    /// The images the forms name. The art is not part of this source: each is a blank
    /// placeholder of the size its name gives, else 16x16.
    /// </summary>
    public static class ImageResources
    {
        /// <summary>
        /// Each call makes a new, fully transparent size x size bitmap; the caller owns it and
        /// disposes it.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Every read returns a new bitmap, so two reads never give the same instance and each must
        /// be disposed.
        /// </summary>
        public static Bitmap bullet_ball_glass_blue
        {
            get { return Blank(16); }
        }

        /// <summary>
        /// Sizes follow the names: 24 here; 32 for target_red_32, target_red_321 and twitter_32; 16
        /// for the rest.
        /// </summary>
        public static Bitmap cart_icon_b_24
        {
            get { return Blank(24); }
        }

        public static Bitmap check
        {
            get { return Blank(16); }
        }

        public static Bitmap cut
        {
            get { return Blank(16); }
        }

        public static Bitmap delete
        {
            get { return Blank(16); }
        }

        public static Bitmap disk_blue
        {
            get { return Blank(16); }
        }

        public static Bitmap disk_blue1
        {
            get { return Blank(16); }
        }

        public static Bitmap earth
        {
            get { return Blank(16); }
        }

        public static Bitmap exit
        {
            get { return Blank(16); }
        }

        public static Bitmap help2
        {
            get { return Blank(16); }
        }

        public static Bitmap key1
        {
            get { return Blank(16); }
        }

        public static Bitmap media_pause1
        {
            get { return Blank(16); }
        }

        public static Bitmap media_stop1
        {
            get { return Blank(16); }
        }

        public static Bitmap nav_plain_blue
        {
            get { return Blank(16); }
        }

        public static Bitmap preferences
        {
            get { return Blank(16); }
        }

        public static Bitmap preferences1
        {
            get { return Blank(16); }
        }

        public static Bitmap small_arrow_down_min
        {
            get { return Blank(16); }
        }

        public static Bitmap small_arrow_up_min
        {
            get { return Blank(16); }
        }

        public static Bitmap strikethrough_transp_16
        {
            get { return Blank(16); }
        }

        public static Bitmap target_red_32
        {
            get { return Blank(32); }
        }

        public static Bitmap target_red_321
        {
            get { return Blank(32); }
        }

        public static Bitmap text_bold
        {
            get { return Blank(16); }
        }

        public static Bitmap text_italics
        {
            get { return Blank(16); }
        }

        public static Bitmap text_underlined
        {
            get { return Blank(16); }
        }

        public static Bitmap twitter_32
        {
            get { return Blank(32); }
        }
    }
}
