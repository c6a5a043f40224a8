// Stand-in for the Windows script engine (the "MSScriptControl.ScriptControl" COM object), which
// NumberEdit uses to evaluate typed arithmetic and which Mono cannot activate. Eval computes the
// arithmetic through System.Data.DataTable.Compute and returns the result as a double.
using System;
using System.Data;
using System.Globalization;

namespace MSScriptControl
{
    public class ScriptControl
    {
        /// <summary>The script language the caller asks for; only arithmetic is evaluated.</summary>
        public string Language { get; set; }

        /// <summary>Evaluates an arithmetic expression; a malformed one throws.</summary>
        public object Eval(string expression)
        {
            using (DataTable table = new DataTable())
            {
                return Convert.ToDouble(table.Compute(expression, null), CultureInfo.InvariantCulture);
            }
        }
    }
}
