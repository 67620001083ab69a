/// <summary>
/// Shows virtual dispatch: a base-typed array holds Vater and Sohn objects, and each Hallo call
/// runs the version of the object's actual type; the console answer picks the third element's type.
/// </summary>
class Vater {
	public virtual void Hallo() {
		System.Console.WriteLine("Hallo-Methode des Vaters");
	}
}

class Sohn : Vater {
	public override void Hallo() {
		System.Console.WriteLine("Hallo-Methode des Sohnes");
	}
	/// <summary>
	/// Not callable through a Vater reference without a cast.
	/// </summary>
	public void NurSo() {
		System.Console.WriteLine("NurSo-Methode des Sohnes");
	}
}

class Prog {
	static void Main() {
		Vater[] personen = new Vater [3];
		personen[0] = new Vater();
		personen[1] = new Sohn();
		personen[0].Hallo();
		personen[1].Hallo();
		System.Console.Write(@"
Wollen Sie zum Abschluss noch einen Vater oder einen Sohn erleben?
Wählen Sie durch Abschicken von ""v"" oder ""s"": ");
		string antwort = System.Console.ReadLine();
		// Only input starting with v or V gives a Vater; null, empty or "x" gives a Sohn.
		if(!string.IsNullOrEmpty(antwort) && antwort.ToUpper()[0]=='V')
			personen[2] = new Vater();
		else
			personen[2] = new Sohn();
		System.Console.WriteLine();
		personen[2].Hallo();
		System.Console.ReadLine();
	}
}
