using System.Globalization;
using System.Reflection;
using System.Resources;

namespace RalvoVik.Classes
{
    /// <summary>
    /// Resource manager for the application's string table. A name that the table lacks, or a
    /// table that is not in the assembly, gives null instead of an exception.
    /// </summary>
    public class ClassResourceManager : ResourceManager
    {
        public ClassResourceManager(string p_strBaseName, Assembly p_objAssembly)
            : base(p_strBaseName, p_objAssembly)
        {
        }

        public override string GetString(string p_strName, CultureInfo p_objCulture)
        {
            try
            {
                return base.GetString(p_strName, p_objCulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
