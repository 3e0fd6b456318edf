/// <summary>
/// Holds version constants for the weaving tool and its embedding add-in.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion = "6.0.0.0";
    internal const string Costura = "4.1.0.0";
}
