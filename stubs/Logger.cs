// Stand-in for the maker's logging library Logger: ExceptionLogger. The program only creates one
// (WriterManager) and writes nothing through it; its logging goes through log4net.
namespace Logger
{
    public class ExceptionLogger
    {
        private readonly string m_strSource;

        /// <summary>
        /// Creates a logger for the named source (a class name).
        /// </summary>
        public ExceptionLogger(string p_strSource)
        {
            m_strSource = p_strSource;
        }
    }
}
