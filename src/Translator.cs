/*
 * Builds a phrase table from two text files in the application folder and uses it to translate
 * strings. The constructor reads DE.txt as the source list and the chosen language's file as the
 * target list, so line n of one pairs with line n of the other. _t finds a string's position in
 * the source list and returns the target line there. For DE, or when a file cannot be opened, both
 * lists stay empty and strings pass through unchanged.
 */
namespace AutoFlat
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal class Translator
    {
        private bool doTranslate;
        private string appPath;
        private List<string> originalLanguage = new List<string>();
        private List<string> translatedLanguage = new List<string>();

        /// <summary>
        /// path is joined directly to the file name, so it must end with a directory separator.
        /// </summary>
        public Translator(string path, Languages language)
        {
            // DE keeps this default and then skips loading, since it needs no translation.
            string languageFile = "DE.txt";
            this.appPath = path;
            switch (language)
            {
                case Languages.IT:
                    languageFile = "IT.txt";
                    break;

                case Languages.FR:
                    languageFile = "FR.txt";
                    break;

                case Languages.ES:
                    languageFile = "ES.txt";
                    break;

                case Languages.EN:
                    languageFile = "EN.txt";
                    break;
            }
            if (language != Languages.DE)
            {
                FileStream originalStream = null;
                FileStream translatedStream;
                StreamReader originalReader;
                StreamReader translatedReader;
                try
                {
                    originalStream = File.Open(this.appPath + "DE.txt", FileMode.Open);
                    translatedStream = File.Open(this.appPath + languageFile, FileMode.Open);
                }
                catch (Exception)
                {
                    // When the second open fails, only the first stream is open, so it is closed
                    // here.
                    if (originalStream != null)
                        originalStream.Close();
                    MessageBox.Show("Keine Sprachen verfügbar!");
                    return;
                }
                // Both files are decoded with the same code page so that matching lines compare
                // equal.
                originalReader = new StreamReader(originalStream, Encoding.GetEncoding(20106));
                translatedReader = new StreamReader(translatedStream, Encoding.GetEncoding(20106));
                while (!originalReader.EndOfStream)
                {
                    this.originalLanguage.Add(originalReader.ReadLine());
                }
                while (!translatedReader.EndOfStream)
                {
                    this.translatedLanguage.Add(translatedReader.ReadLine());
                }
                originalReader.Close();
                translatedReader.Close();
                originalStream.Close();
                translatedStream.Close();
                this.doTranslate = true;
            }
        }

        public string _t(string s)
        {
            int index = this.originalLanguage.IndexOf(s);
            // A target file shorter than DE.txt returns the input instead of throwing.
            if (index == -1 || index >= this.translatedLanguage.Count)
            {
                return s;
            }
            return this.translatedLanguage[index];
        }

        public enum Languages
        {
            DE,
            IT,
            FR,
            ES,
            EN
        }
    }
}
