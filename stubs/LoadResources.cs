// Stand-in of the host's LoadResources (language packs): no language pack here, texts stay as written.
namespace LoadResources
{
    public static class LoadPack
    {
        public static string Translate(this string Texte)
        {
            return Texte;
        }

        public static string StringFormat(string Format, object[] Valeurs)
        {
            return string.Format(Format, Valeurs);
        }
    }
}
