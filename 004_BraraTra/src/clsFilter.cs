using System;
using System.Linq;
using System.Text;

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
        string[] operators = { " {0} LIKE '{1}' ", " {0} = {1} ", " {0} < {1} ", " {0} > {1} ", " {0} <= {1} ", " {0} >= {1} ", " {0} <> {1} " };

        System.Collections.ArrayList m_paramList = new System.Collections.ArrayList();

        public int CountParam
        {
            get
            {
                return m_paramList.Count;
            }
        }

        public void AddParam(string field, string value, Operator o)
        {
            if (value.Trim().Length > 0)
            {
                if (o == Operator.Like)
                {
                    value = value.Replace("'", "''");
                }
                int index = m_paramList.Add(String.Format(
                    operators[(int)o],
                    field,
                    value));
            }
        }

        public void AddParam(string field, DateTime value, Operator o)
        {
            int index = m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void AddParam(string field, decimal value, Operator o)
        {
            int index = m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void AddParam(string field, short value, Operator o)
        {
            int index = m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void AddParam(string field, int value, Operator o)
        {
            int index = m_paramList.Add(String.Format(operators[(int)o], field, value));
        }

        public void ResetParam()
        {
            m_paramList.Clear();
        }

        public string getParams()
        {
            StringBuilder builder = new StringBuilder();
            int i = 0;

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
