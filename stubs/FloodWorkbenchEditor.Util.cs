// Stand-in for the LANNOLOR setup editor (the host that loads this plug-in): its resource helper.
using System;
using System.Resources;

namespace LANNOLOR.FloodWorkbenchEditor.Gui
{
    public static class Util
    {
        /// <summary>
        /// Gets the string of that name from the embedded resources of the type.
        /// </summary>
        public static string GetResourceString(Type type, string name)
        {
            return new ResourceManager(type).GetString(name);
        }
    }
}
