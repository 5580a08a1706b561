namespace Melredor
{
    /// <summary>
    /// Elément de liste : un libellé affiché, une valeur et un objet associé.
    /// </summary>
    public class ListItem
    {
        /// <summary>
        /// Libellé affiché
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Valeur associée
        /// </summary>
        public int Valeur { get; set; }

        /// <summary>
        /// Objet associé
        /// </summary>
        public object Tag { get; set; }

        public ListItem(string label, int valeur) : this(label, valeur, null) { }

        public ListItem(string label, int valeur, object tag)
        {
            Label = label;
            Valeur = valeur;
            Tag = tag;
        }

        /// <summary>
        /// Deux éléments sont égaux s'ils ont le même libellé et la même valeur.
        /// </summary>
        public override bool Equals(object obj)
        {
            ListItem item = obj as ListItem;
            return item != null && item.Label == Label && item.Valeur == Valeur;
        }

        public override int GetHashCode()
        {
            return (Label ?? "").GetHashCode() ^ Valeur;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
