/*
 * Holds five shared Edition instances. Each is created once, when the class is first used, from a
 * display name and three numeric arguments.
 */
using telvevik.evaluation;

public static class EditionCatalog
{
    public static Edition FreeEdition = new Edition("Freeware Edition", 0, 2, 0);
    public static Edition BasicEdition = new Edition("Pika Plus", 29.95, 15, 100);
    public static Edition ProEdition = new Edition("Pika Pro", 59.95, 50, 1000);
    public static Edition EnterpriseEdition = new Edition("Pika Professional", 99.95, int.MaxValue, 10000);
    public static Edition TrialEdition = new Edition("Pika Commercial", 0, int.MaxValue, 10000);
}
