/*
 * Holds one shared table of five Times New Roman fonts, created once when the type is initialized,
 * that language entries pick from by index.
 */
using System.Drawing;

namespace SX2000Data
{
    class CurrentFont
    {
        public static Font[] Fonts = new Font[5]{
             new Font("Times New Roman",8, FontStyle.Regular),
             new Font("Times New Roman",11, FontStyle.Underline | FontStyle.Bold),
             new Font("Times New Roman",10, FontStyle.Italic | FontStyle.Bold),
             new Font("Times New Roman",9, FontStyle.Bold),
             new Font("Times New Roman",7, FontStyle.Regular),
         };
    }
}
