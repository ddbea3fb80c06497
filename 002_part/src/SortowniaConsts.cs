/// <summary>
/// Integer cutscene ids passed to CutsceneManager, grouped as game flow, per-material catch
/// cutscenes, and reactions to caught, wrong and dropped trash.
/// </summary>
public class SortowniaConsts
{
    public class Cutscenes
    {
        /// <summary>
        /// Has no initializer, so it holds 0.
        /// </summary>
        public static readonly int entry;

        public static readonly int start = 1;
        public static readonly int sukces = 2;
        public static readonly int porazka = 3;
        public static readonly int jeszczeRaz = 4;
        public static readonly int wyjscie = 5;
        public static readonly int pytanie = 6;

        public static readonly int paper = 7;
        public static readonly int glass = 8;
        public static readonly int iron = 9;
        public static readonly int organic = 10;
        public static readonly int plastic = 11;

        public static readonly int Catched = 12;
        public static readonly int WrongTrash = 13;
        public static readonly int DropedTrash = 14;
        public static readonly int WrongDropedTrash = 15;
    }
}
