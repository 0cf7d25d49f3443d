/*
 * Keeps an IZvitOleDbCommand's Param objects in two lists with the same items. One list is in
 * positional order. The other is re-sorted after every change by Param's own ordering, so name
 * lookups can binary-search it. Each Param's Index mirrors its place in the positional list, and
 * RenewIndices restores that after inserts and removals. Parameters can be exported as
 * CrossDomainParam copies, and non-input values can be pulled back from the command by name.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

namespace ZvitOleDbBorder
{
	public class Parameters : DbParameterCollection
	{
		#region FIELDS
		/// <summary>
		/// Used to build probe Params for name lookups and as the value source in UpdateOutParams.
		/// </summary>
		private IZvitOleDbCommand _Cmd;
		private bool
			_IsFixedSize,
			_IsReadOnly,
			_IsSynchronized;
		/// <summary>
		/// _ParamsNamed must stay sorted for BinarySearch; _ParamsIndexed defines Index and
		/// enumeration order.
		/// </summary>
		private List<Param>
			_ParamsNamed = new List<Param>(),
			_ParamsIndexed = new List<Param>();
		#endregion
		#region CTOR
		public Parameters(IZvitOleDbCommand cmd)
		{
			_Cmd = cmd;
		}

		#endregion
		#region PROPS
		public IZvitOleDbCommand Cmd
		{
			get { return _Cmd; }
			set { _Cmd = value; }
		}
		#endregion
		#region METHODS
		#region AB: DbParameterCollection

		#region +(object)
		public override int Add(object value)
		{
			var prm = value as Param;
			if (prm == null)
				throw new InvalidOperationException();

			// Both lists have equal length here, so Count is the position the new item takes at
			// the end of the positional list.
			prm.Index = _ParamsNamed.Count;
			_ParamsNamed.Add(prm);
			_ParamsNamed.Sort();
			_ParamsIndexed.Add(prm);

			return prm.Index;
		}
		#endregion
		#region Clear
		public override void Clear()
		{
			_ParamsNamed.Clear();
			_ParamsIndexed.Clear();
		}
		#endregion
		#region Contains(object)
		public override bool Contains(object value)
		{
			return IndexOf(value) >= 0;
		}
		#endregion
		#region Contains(string)
		public override bool Contains(string parameterName)
		{
			return _IndexOf(parameterName) >= 0;
		}
		#endregion
		#region IndexOf(object)
		public override int IndexOf(object value)
		{
			return _IndexOf(value);
		}
		/// <summary>
		/// Maps a hit in the sorted list back to its positional Index, and wraps a string in a
		/// temporary Param so it compares like a stored one. Example: after adding "b" then "a",
		/// the sorted list is [a, b], so "a" hits slot 0 and returns Index 1.
		/// </summary>
		private int _IndexOf(object value)
		{
			int r;
			if (value is Param)
				r = _ParamsNamed.BinarySearch(value as Param);
			else if (value is string)
				r = _ParamsNamed.BinarySearch(new Param(_Cmd) { ParameterName = value.ToString() });
			else
				throw new InvalidOperationException();

			// BinarySearch returns a negative complement when nothing matches; callers only ever
			// see -1.
			if (r < 0)
				return -1;
			return _ParamsNamed[r].Index;
		}
		#endregion
		#region IndexOf(string)
		public override int IndexOf(string parameterName)
		{
			return _IndexOf(parameterName);
		}
		#endregion
		#region Insert(int,object)
		public override void Insert(int index, object value)
		{
			var prm = value as Param;
			// A Param that already matches an entry in the sorted list is rejected.
			if ((prm == null)
				|| (IndexOf(prm) >= 0))
				throw new InvalidOperationException();

			prm.Index = index;

			_ParamsIndexed.Insert(index, prm);
			_ParamsNamed.Add(prm);
			_ParamsNamed.Sort();

			// Shifts every later entry up by one; inserting at 0 into [x, y] renumbers x to 1 and
			// y to 2.
			RenewIndices();
		}
		#endregion
		#region Is ... Size ...
		public override bool IsFixedSize
		{
			get { return _IsFixedSize; }
		}
		public void SetFixedSize(bool val)
		{
			_IsFixedSize = val;
		}
		#endregion
		#region Is ... ReadOnly ...
		public override bool IsReadOnly
		{
			get { return _IsReadOnly; }
		}
		public void SetReadOnly(bool val)
		{
			_IsReadOnly = val;
		}
		#endregion
		#region Remove(object)
		public override void Remove(object value)
		{
			var prm = value as Param;
			if (prm == null)
				throw new InvalidOperationException();

			_ParamsNamed.Remove(prm);
			_ParamsIndexed.Remove(prm);

			RenewIndices();
		}
		#endregion
		#region RemoveAt
		public override void RemoveAt(int index)
		{
			// The Param is fetched from the positional list before being removed there, because it
			// is the key for removing it from the sorted list.
			_ParamsNamed.Remove(_ParamsIndexed[index]);
			_ParamsIndexed.RemoveAt(index);
			RenewIndices();
		}
		public override void RemoveAt(string parameterName)
		{
			// An unknown name gives -1, which the positional list rejects with
			// ArgumentOutOfRangeException.
			RemoveAt(IndexOf(parameterName));
		}
		private void RenewIndices()
		{
			for (int nI = 0; nI < _ParamsIndexed.Count; nI++)
				_ParamsIndexed[nI].Index = nI;
		}
		#endregion
		#region this[int]  : DbParameter
		public new DbParameter this[int index]
		{
			get
			{
				// Only the upper bound is checked here; a negative index reaches the list, which
				// throws ArgumentOutOfRangeException.
				if (index >= _ParamsIndexed.Count)
					throw new InvalidOperationException();
				return _ParamsIndexed[index];
			}
			set
			{
				var prm = value as Param;
				if (prm == null)
					throw new InvalidOperationException();

				if (index >= _ParamsIndexed.Count)
					throw new InvalidOperationException();

				prm.Index = index;

				// Finds the replaced Param's slot in the sorted list; re-sorting follows because
				// the new Param may order differently.
				int ixNamed = _ParamsNamed.BinarySearch(_ParamsIndexed[index]);

				_ParamsNamed[ixNamed] = prm;
				_ParamsIndexed[index] = prm;
				_ParamsNamed.Sort();
			}
		}
		#endregion
		#region this[string]  : DbParameter
		public new DbParameter this[string parameterName]
		{
			get { return this[IndexOf(parameterName)]; }
			set { this[IndexOf(parameterName)] = value; }
		}
		#endregion
		#endregion

		#region AB: ICollection
		#region CopyTo(Array,int)
		public override void CopyTo(Array array, int index)
		{
			((ICollection)_ParamsIndexed).CopyTo(array, index);
		}
		#endregion
		#region Count
		public override int Count
		{
			get { return _ParamsIndexed.Count; }
		}
		#endregion
		#region Is ... Syncronized
		public override bool IsSynchronized
		{
			get { return _IsSynchronized; }
		}
		public void SetSyncronized(bool val)
		{
			_IsSynchronized = val;
		}
		#endregion
		#region SyncRoot
		public override object SyncRoot
		{
			get { throw new NotImplementedException(); }
		}
		#endregion
		#endregion
		#region AB: IEnumerable
		#region GetEnumerator
		public override IEnumerator GetEnumerator()
		{
			return _ParamsIndexed.GetEnumerator();
		}
		#endregion
		#endregion

		#region AB: other
		#region AddRange(Array)
		public override void AddRange(Array values)
		{
			throw new NotImplementedException();
		}
		#endregion
		#region GetParameter
		protected override DbParameter GetParameter(string parameterName)
		{
			return this[parameterName] as DbParameter;
		}

		protected override DbParameter GetParameter(int index)
		{
			return this[index] as DbParameter;
		}
		#endregion
		#region SetParameter
		protected override void SetParameter(string parameterName, DbParameter value)
		{
			this[parameterName] = value;
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			this[index] = value;
		}
		#endregion
		#endregion

		public List<CrossDomainParam> GetCrossDomainInstance()
		{
			// Keeps positional order; DbType stays null when the Param reports no explicit type,
			// so a receiver can tell unset from set.
			return _ParamsIndexed.ConvertAll<CrossDomainParam>(x => new CrossDomainParam
			{
				ParameterName = x.ParameterName,
				DbType = x.DbTypeHasValue ? new Nullable<DbType>(x.DbType) : null,
				Direction = x.Direction,
				Value = x.Value,
				SourceColumn = x.SourceColumn,
				SourceVersion = x.SourceVersion
			});
		}

		public void UpdateOutParams()
		{
			foreach (var prm in _ParamsIndexed)
			{
				// Output, InputOutput and ReturnValue parameters are refreshed by name from the
				// command's Parameters; Input ones keep their values.
				if (prm.Direction != ParameterDirection.Input)
					prm.Value = ((IDataParameter)_Cmd.Parameters[prm.ParameterName]).Value;
			}
		}

		#endregion METHODS
	}
}
