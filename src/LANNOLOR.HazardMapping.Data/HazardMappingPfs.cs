using System.Collections.Generic;

namespace LANNOLOR.HazardMapping.Data
{
    /// <summary>
    /// The hazard mapping setup: the model result that hazard is mapped from, the hazard template and the output.
    /// </summary>
    public class HazardMappingPfs
    {
        private static readonly string[] sectionTitles = { "General" };
        private static readonly string[] outputColumns = { "Start", "Peak", "Duration" };

        public HazardMappingPfs()
        {
            SelectedOutputs = new bool[4, 3];
        }

        /// <summary>
        /// Gets/Sets the model result file that hazard is mapped from
        /// </summary>
        public string ResultFile { get; set; }

        /// <summary>
        /// Gets/Sets the item number in the result file
        /// </summary>
        public int ResultItem { get; set; }

        /// <summary>
        /// Gets/Sets the hazard template
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// Gets/Sets the hazard map file written
        /// </summary>
        public string OutputFile { get; set; }

        /// <summary>
        /// Gets the outputs selected: rows Hazard, Velocity, Depth, Surface; columns Start, Peak, Duration
        /// </summary>
        public bool[,] SelectedOutputs { get; private set; }

        /// <summary>
        /// Gets the title of the setup's section
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetTitle(int index)
        {
            return sectionTitles[index];
        }

        /// <summary>
        /// Builds the names of the outputs selected for an output row, joined by ", "
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string BuildSelectionString(int row)
        {
            List<string> selected = new List<string>();
            for (int i = 0; i < outputColumns.Length; i++)
            {
                if (SelectedOutputs[row, i])
                {
                    selected.Add(outputColumns[i]);
                }
            }
            return string.Join(", ", selected);
        }
    }
}
