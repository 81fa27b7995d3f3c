/*
 * Keeps a shared, static list of names and makes new names that do not clash with it. ReName swaps
 * an old name for a new one when the new name is free. CorrectName builds a candidate name but
 * never adds it, so callers must add names to NamesResult themselves.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace GALVETIX.Swift.CPS.Rules.Helper {
    public static class HelperNames {
        public static ObservableCollection<string> NamesResult { get; set; }

        static HelperNames() {
            NamesResult = new ObservableCollection<string>();
        }
        /// <summary>
        /// Returns false only when NewName is already present. When OldName is absent, or the list
        /// is empty, nothing changes and true is still returned.
        /// </summary>
        public static bool ReName(string NewName, string OldName) {
            if (!NamesResult.Any()) {
                return true;
            }
            if (!NamesResult.Any(x => x == NewName)) {
                if (NamesResult.Any(x => x== OldName)) {
                    NamesResult.Remove(OldName);
                    NamesResult.Add(NewName);
                }
            } else {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Worked example: for "Rule 5" with "Rule 2" present, the trailing "5" is dropped and the
        /// loop tests "Rule 2" and then "Rule 3". It returns "Rule 3".
        /// </summary>
        public static string CorrectName(string param) {
            string name = "";
            if (NamesResult.Any()) {
                string[] args = param.Split(' ');
                if (args.Length > 0) {
                    short num = 0;
                    // The last word counts as a number suffix only if it parses as a short. A
                    // value such as "70000" stays part of the text and goes to the check below.
                    if (short.TryParse(args.Last(), out num)) {
                        param = string.Join(" ", args.Take(args.Length - 1).ToArray());
                        name = param + " 2";
                        int number = 2;
                        while (NamesResult.Any(x => x == name)) {
                            name = param + " " + number;
                            number++;
                        }
                        return name;
                    }
                }
                // With no number suffix, the first candidate is the name with a trailing space. If
                // that is taken, numbering starts at 2.
                if (!NamesResult.Any(x => x == param+ " ")) {
                    name = param+ " ";
                } else {
                    name = param + " 2";
                    int number = 2;
                    while (NamesResult.Any(x => x == name)) {
                        name = param + " " + number;
                        number++;
                    }
                }
            } else {
                name = param + " ";
            }
            return name;
        }
    }
}
