namespace AutoFlat
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    internal class Translator
    {
        private bool doTranslate;
        private string appPath;
        private List<string> originalLanguage = new List<string>();
        private List<string> translatedLanguage = new List<string>();

        public Translator(string path, Languages language)
        {
            string str = "DE.txt";
            this.appPath = path;
            switch (language)
            {
                case Languages.IT:
                    str = "IT.txt";
                    break;

                case Languages.FR:
                    str = "FR.txt";
                    break;

                case Languages.ES:
                    str = "ES.txt";
                    break;

                case Languages.EN:
                    str = "EN.txt";
                    break;
            }
            if (language != Languages.DE)
            {
                FileStream stream = null;
                FileStream stream2;
                StreamReader reader;
                StreamReader reader2;
                try
                {
                    stream = File.Open(this.appPath + "DE.txt", FileMode.Open);
                    stream2 = File.Open(this.appPath + str, FileMode.Open);
                }
                catch (Exception)
                {
                    if (stream != null)
                        stream.Close();
                    MessageBox.Show("Keine Sprachen verfügbar!");
                    return;
                }
                reader = new StreamReader(stream, Encoding.GetEncoding(20106));
                reader2 = new StreamReader(stream2, Encoding.GetEncoding(20106));
                while (!reader.EndOfStream)
                {
                    this.originalLanguage.Add(reader.ReadLine());
                }
                while (!reader2.EndOfStream)
                {
                    this.translatedLanguage.Add(reader2.ReadLine());
                }
                reader.Close();
                reader2.Close();
                stream.Close();
                stream2.Close();
                this.doTranslate = true;
            }
        }

        public string _t(string s)
        {
            int num = 0;
            if ((num = this.originalLanguage.IndexOf(s)) == -1 || num >= this.translatedLanguage.Count)
            {
                return s;
            }
            return this.translatedLanguage.ElementAt<string>(num);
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
