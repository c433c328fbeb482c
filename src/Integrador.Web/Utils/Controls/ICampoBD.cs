namespace Utils.Controls
{
    /// <summary>A control bound in the markup to a column of the record the page edits (CampoBD), optionally
    /// required; Utilitarios copies the record to and from such controls.</summary>
    public interface ICampoBD
    {
        string CampoBD { get; set; }
        string NomeCampo { get; set; }
        bool Required { get; set; }
        string Valor { get; set; }
    }
}
