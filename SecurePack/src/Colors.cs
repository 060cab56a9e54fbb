using System;
using System.Drawing;
using System.Text;

namespace SecurePack
{
    public class Colors
    {
        public static Color InvalidRed { get { return Color.FromArgb( 243, 225, 223 ); } }
        public static Color ValidGreen { get { return Color.FromArgb( 209, 255, 202 ); } }
        public static Color TabContentBlueColor { get { return Color.FromArgb( 226, 235, 247 ); } }
        public static Color BorderBlueColor { get { return Color.FromArgb( 141, 178, 227 ); } }
        public static Color SuperLightGreen { get { return Color.MintCream; } }

        /// <summary>
        /// Expects "R,G,B,A" as written by ColorToString, e.g. "255,128,0,255" gives opaque orange.
        /// Null or empty gives the system Control colour. Fewer than four parts or a non-number
        /// throws.
        /// </summary>
        public static Color StringToColor( string color_string )
        {
            if( string.IsNullOrEmpty( color_string ) )
                return Color.FromName( "Control" );

            string[] sa = color_string.Split( ",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );

            // Alpha is stored last in the text but is the first argument to FromArgb.
            return Color.FromArgb( int.Parse( sa[3] ), int.Parse( sa[0] ), int.Parse( sa[1] ), int.Parse( sa[2] ) );
        }

        public static string ColorToString( Color color )
        {
            StringBuilder sb = new StringBuilder();

            sb.Append( color.R.ToString() );
            sb.Append( "," );
            sb.Append( color.G.ToString() );
            sb.Append( "," );
            sb.Append( color.B.ToString() );
            sb.Append( "," );
            sb.Append( color.A.ToString() );

            return sb.ToString();
        }
    }
}
