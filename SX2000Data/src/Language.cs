/*
 * Keeps one process-wide language selection as a static index into a static LangList, and exposes
 * the selected Lang, its default font and the list's names. Load fills the list, and
 * SetCurrentIndex both selects an entry and copies its fonts into CurrentFont, which DefaultFont
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SX2000Data {
    public class Language {
        private static LangList List=new LangList();
        private static int m_nIndex;

        public static Lang Current {
            get {
                return List[m_nIndex];
            }
        }
        public static Font DefaultFont {
            get {
                return CurrentFont.Fonts[LangFontSet.Default];
            }
        }

        public static void SetCurrentIndex(int Index) {
            // An index past the end falls back to the first language, so 5 with three languages
            // selects index 0.
            if(Index>=List.Count)
                Index=0;
            m_nIndex=Index;
            CurrentFont.Fonts=List[Index].Fonts;
        }
        public static int GetCurrentIndex() {
            return m_nIndex;
        }
        public static void Load() {
            List.Load();
        }
        public static string[] GetLangNames() {
            string[] Lines=new string[List.Count];
            for(int i=0; i<List.Count; i++) {
                Lines[i]=List[i].Name;
            }
            return Lines;
        }
    }
}
