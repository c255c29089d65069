/*
 * Carries a row's source object and a fixed-size array of its raw column values, indexed by
 * column, for sorting and selection.
 */
namespace SaveFileViewer2
{
	public class ListViewTagObject
	{
		private object m_obj;
		public object Obj
		{
			get
			{
				return m_obj;
			}
		}

		private object[] m_values;
		public object this[int index]
		{
			get
			{
				return m_values[index];
			}
			set
			{
				m_values[index] = value;
			}
		}

		public ListViewTagObject( object obj, int valueCount )
		{
			m_obj = obj;
			m_values = new object[valueCount];
		}
	}
}
