/*
 * Collects field comparisons and joins them with AND into the condition text for a Firebird
 * command. Integers are written straight into that text, while the other values are held back and
 * bound later. A caller adds conditions with AddParam, puts the text of getParams into its
 * command, then calls SetParams on that same command. ResetParam empties both lists so the
 * instance can build a fresh filter.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace BraraTra
{
    public class clsFilter
    {
        public enum Operator
        {
            Like,
            Equal,
            Min,
            Maj,
            MinEqual,
            MajEqual,
            NotEqual
        }
        /// <summary>
        /// Indexed by (int)Operator, so the order here must match the order of the enum members.
        /// </summary>
        string[] operators = { " {0} LIKE {1} ", " {0} = {1} ", " {0} < {1} ", " {0} > {1} ", " {0} <= {1} ", " {0} >= {1} ", " {0} <> {1} " };

        System.Collections.ArrayList m_paramList = new System.Collections.ArrayList();

        // Text, date and decimal values go into the query as parameters, named after this filter
        // and their place, so two filters can share one command (see SetParams).
        System.Collections.ArrayList m_valueList = new System.Collections.ArrayList();
        static int s_filterCount;
        string m_valueName = "@FLT" + (++s_filterCount) + "_";

        string AddValue(object value)
        {
            // ArrayList.Add returns the new index, so the first value is named @FLT1_0 and the
            // next @FLT1_1, matching the loop in SetParams.
            return m_valueName + m_valueList.Add(value);
        }

        public int CountParam
        {
            get
            {
                return m_paramList.Count;
            }
        }

        public void AddParam(string field, string value, Operator o)
        {
            // Empty or blank text adds no condition, and a null value throws at Trim.
            if (value.Trim().Length > 0)
            {
                m_paramList.Add(String.Format(
                    operators[(int)o],
                    field,
                    AddValue(value)));
            }
        }

        public void AddParam(string field, DateTime value, Operator o)
        {
            m_paramList.Add(String.Format(operators[(int)o], field, AddValue(value)));
        }

        public void AddParam(string field, decimal value, Operator o)
        {
            m_paramList.Add(String.Format(operators[(int)o], field, AddValue(value)));
        }

        public void AddParam(string field, short value, Operator o)
        {
            // The number is formatted into the text itself, so nothing is added to the value list.
            m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void AddParam(string field, int value, Operator o)
        {
            m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void ResetParam()
        {
            m_paramList.Clear();
            // Clearing the values as well restarts the names at index 0.
            m_valueList.Clear();
        }

        /// <summary>
        /// Adds the values that the text of getParams names to the command that runs it.
        /// </summary>
        public void SetParams(FbCommand command)
        {
            for (int i = 0; i < m_valueList.Count; i++)
            {
                command.Parameters.AddWithValue(m_valueName + i, m_valueList[i]);
            }
        }

        public string getParams()
        {
            StringBuilder builder = new StringBuilder();
            int i = 0;

            // With no conditions the result is an empty string; otherwise it reads like " A =
            // @FLT1_0  AND  B > 5 ".
            foreach (string s in m_paramList)
            {
                if (i > 0)
                {
                    builder.Append(" AND ");
                }
                builder.Append(s);
                i++;
            }

            return builder.ToString();
        }
    }
}
