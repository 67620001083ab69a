/// <summary>
/// Shows virtual dispatch: Sohn overrides Vater's virtual Hallo, so calls through a Vater reference
/// print the son's text.
/// </summary>
internal class Vater {
    public virtual void Hallo() {     System.Console.WriteLine("Hallo-Methode des Vaters"); }
}

internal class Sohn : Vater {
    public override void Hallo() {    System.Console.WriteLine("Hallo-Methode des Sohnes"); }
    /// <summary>
    /// NurSo is not in Vater, so it can only be called through a Sohn-typed reference.
    /// </summary>
    public          void NurSo() { System.Console.WriteLine("NurSo-Methode des Sohnes"); }
}
