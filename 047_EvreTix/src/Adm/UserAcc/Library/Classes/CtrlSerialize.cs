/*
 * Stores and restores the state of a UserControl's editors as per-role subsystem settings. Each
 * public method scans the fields and properties declared on the control's runtime type and keeps
 * those marked with CtrlUsingAttribute. For each one it finds the child control of the same name
 * anywhere in the control tree and acts according to the member's declared type. GetCtrlData
 * records cleared check editors and cleared grid rows, plus combo and option-set values of zero or
 * more. InitCtrls first applies SetDefaultValues and then reapplies a stored collection, so any
 * setting missing from the collection keeps its default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;
using ZvitInterface.Adm;


namespace EvreTix.Adm.UserAcc.Library.Classes
{
	/// <summary>
	/// Клас серіалізаціі контролів.<br/>
	/// Дозволяє серіалізувати та десеріалізувати контроли.<br/>
	/// Познач. свойства контролу, що під&plquo;єднуютья до таблиці Roleoptions як - [CtrlUsingAttribute(SettingsType)]
	/// </summary>
	public class CtrlSerialize : ICtrlSerialize
	{
		/// <summary>
		/// Builds a settings collection for roleId from the current state of the marked controls.
		/// Each entry holds the subsystem, its type, the attribute's SettingsType, a value and the
		/// role, plus the member name and the full type name of the control. Reflection or
		/// conversion errors are not caught here and reach the caller.
		/// </summary>
		public ZvitInterface.Adm.SubSystemSettingsCollection GetCtrlData(UserControl uc, long roleId, 
			SubSystems subSystemId, SubSystemType subSystemTypeId)
		{
			SubSystemSettingsCollection s = new SubSystemSettingsCollection();
			// DeclaredOnly limits the scan to members declared on uc's runtime type, so marked
			// members inherited from a base control are not seen.
			var tMembers = uc.GetType().GetMembers(System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | 
				System.Reflection.BindingFlags.NonPublic |
				System.Reflection.BindingFlags.DeclaredOnly);
			// The member infos from one GetMembers call are distinct, so Add never meets a
			// duplicate key.
			var attrForEachMember = new Dictionary<System.Reflection.MemberInfo, object[]>();
			foreach (var m in tMembers)
			{
				var attrArray = m.GetCustomAttributes(typeof(CtrlUsingAttribute), true);
				if (attrArray.Length > 0)
				{
					attrForEachMember.Add(m, attrArray);
				}
			}
			foreach (var item in attrForEachMember)
			{
				if (item.Key.MemberType == System.Reflection.MemberTypes.Field || item.Key.MemberType == System.Reflection.MemberTypes.Property)
				{
					// Only the first matching attribute is used; CtrlUsingAttribute does not allow
					// multiple instances, so there is at most one.
					CtrlUsingAttribute attr = item.Value[0] as CtrlUsingAttribute;

					if (attr is object)
					{
						// The search includes nested child controls; when several controls share
						// the name, the first one found is used. A marked member with no control
						// of that name is skipped.
						var ctrls = uc.Controls.Find(item.Key.Name, true);
						if (ctrls.Length > 0)
						{
							// The branches below compare the declared member type exactly, so a
							// member declared as a derived editor type or as Control matches none
							// of them.
							var dataType = 
								item.Key.MemberType == System.Reflection.MemberTypes.Field ? 
								((System.Reflection.FieldInfo)item.Key).FieldType :
								((System.Reflection.PropertyInfo)item.Key).PropertyType;

							if (dataType == typeof(UltraCheckEditor))
							{
								UltraCheckEditor chk = ctrls[0] as UltraCheckEditor;
								if (chk is object)
								{
										// A checked editor produces no entry; a cleared one is
										// stored with value 1, which InitCtrls turns back into an
										// unchecked state through !Convert.ToBoolean(1).
										if (!chk.Checked)
										{
											s.Add(new SubSystemSettings((long)subSystemId, (long)subSystemTypeId
											, (long)attr.SettingsType, (!chk.Checked ? 1L : 0L), roleId)
											{ CtrlName = item.Key.Name, CtrlType = dataType.ToString()});
										}
								}
							}
							else if (dataType == typeof(UltraComboEditor))
							{
								UltraComboEditor box = ctrls[0] as UltraComboEditor;
								if (box is object)
								{
									// Convert.ToInt64 of a null Value gives 0, so an empty combo
									// passes this test and is stored as 0; a value of -1 or less
									// is left out. A non-numeric Value throws a FormatException
									// that reaches the caller.
									if (Convert.ToInt64(box.Value) > -1L)
									{
										s.Add(new SubSystemSettings((int)subSystemId, (int)subSystemTypeId
										, (int)attr.SettingsType, Convert.ToInt64(box.Value ?? "0"), roleId)
										{ CtrlName = item.Key.Name, CtrlType = dataType.ToString()});
									}
								}
							}
							else if (dataType == typeof(UltraOptionSet))
							{
								UltraOptionSet set = ctrls[0] as UltraOptionSet;
								if (set is object)
								{
									// Follows the same rule as the combo branch: null becomes 0
									// and is stored, while negative values are skipped.
									if (Convert.ToInt64(set.Value) > -1L)
									{
										s.Add(new SubSystemSettings((int)subSystemId, (int)subSystemTypeId
										, (int)attr.SettingsType, Convert.ToInt64(set.Value ?? "0"), roleId)
										{ CtrlName = item.Key.Name, CtrlType = dataType.ToString()});
									}
								}
							}
							else if (dataType == typeof(UltraGrid))
							{
								UltraGrid grid = ctrls[0] as UltraGrid;
								if (grid is object)
								{
									// Both column names must be set, and the grid must be bound
									// directly to a DataTable; any other kind of data source is
									// skipped.
									if (!(string.IsNullOrEmpty(attr.CheckedColumnName)) && !(string.IsNullOrEmpty(attr.ValueColumnName)) && grid.DataSource is DataTable)
									{
										DataTable t = grid.DataSource as DataTable;
										if (t is object)
										{
												foreach (DataRow row in t.Rows)
												{
													// Each row whose checked column is false yields one
													// entry holding that row's value column. For
													// example, rows with values 5 and 7, where only 7 is
													// unchecked, give a single entry with value 7. A
													// DBNull in either column makes Convert throw.
													if (!Convert.ToBoolean(row[t.Columns[attr.CheckedColumnName]]))
													{
														s.Add(new SubSystemSettings((long)subSystemId, (long)subSystemTypeId
														, (long)attr.SettingsType, Convert.ToInt64(row[t.Columns[attr.ValueColumnName]])
														, roleId)
														{ CtrlName = item.Key.Name, CtrlType = dataType.ToString()});
													}
												}
										}
									}
								}
							}
							else if (dataType == typeof(UltraTree))
							{
								UltraTree tree = ctrls[0] as UltraTree;
								if (tree is object)
								{
									// Tree controls go to the helper overload that matches whether
									// the attribute names both columns, and the helper's result is
									// appended to the collection.
									if (string.IsNullOrEmpty(attr.CheckedColumnName) || string.IsNullOrEmpty(attr.ValueColumnName))
									{
										var l = GetTreeChangedItems(tree);
										s.AddRange(l);
									}
									else
									{
										var l = GetTreeChangedItems(tree, attr.CheckedColumnName, attr.ValueColumnName);
										s.AddRange(l);
									}
								}
							}
						}
					}
				}
			}
			return s;
		}
		
		/// <summary>
		/// Deletes the stored settings for roleId and the subsystem through the shared manage-roles
		/// data object; uc is not used. Any exception is swallowed and reported as false.
		/// </summary>
		public bool ClearCtrlDataR(UserControl uc, long roleId, SubSystems subSystemId)
		{
			bool y;
			try
			{
				y = ObjHelper.GetManageRolesData.DeleteSubSystemSettingsRow(roleId, (long)subSystemId);
			}
			catch (Exception)
			{
				y = false;
			}
			return y;
		}

		/// <summary>
		/// Resets every marked control to its default, then applies the entries from s that match
		/// each control's SettingsType. It returns false if SetDefaultValues failed or if an
		/// exception is thrown here. The catch ends the pass, so controls after the failing one
		/// keep only their defaults.
		/// </summary>
		public bool InitCtrls(UserControl uc, SubSystemSettingsCollection s)
		{
			bool tn = SetDefaultValues(uc);
			try
			{
				var tMembers = uc.GetType().GetMembers(System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | 
				System.Reflection.BindingFlags.NonPublic |
				System.Reflection.BindingFlags.DeclaredOnly);
				var attrForEachMember = new Dictionary<System.Reflection.MemberInfo, object[]>();
				foreach (var m in tMembers)
				{
					var attrArray = m.GetCustomAttributes(typeof(CtrlUsingAttribute), true);
					if (attrArray.Length > 0)
					{
						attrForEachMember.Add(m, attrArray);
					}
				}
				foreach (var item in attrForEachMember)
				{
					if (item.Key.MemberType == System.Reflection.MemberTypes.Field || item.Key.MemberType == System.Reflection.MemberTypes.Property)
					{
						CtrlUsingAttribute attr = item.Value[0] as CtrlUsingAttribute;

						if (attr is object)
						{
							var ctrls = uc.Controls.Find(item.Key.Name, true);
							if (ctrls.Length > 0)
							{
								var dataType = 
									item.Key.MemberType == System.Reflection.MemberTypes.Field ? 
									((System.Reflection.FieldInfo)item.Key).FieldType :
									((System.Reflection.PropertyInfo)item.Key).PropertyType;

								if (dataType == typeof(UltraCheckEditor))
								{
									UltraCheckEditor chk = ctrls[0] as UltraCheckEditor;
									if (chk is object)
									{
											// Single-value editors take only the first stored
											// entry for their setting type.
											var c = s.GetSubSystemSettingsByParams(attr.SettingsType);
											if (c.Count > 0)
											{
												chk.CheckedValue = !Convert.ToBoolean(c[0].SettingsValue);
											}
											// The handler is detached before it is attached, so repeated
											// InitCtrls calls keep a single subscription. uc must derive from
											// CommonClass, otherwise the cast yields null and an
											// exception is thrown.
											chk.CheckedChanged -= (uc as CommonClass).uCh_CheckedChanged;
											chk.CheckedChanged += (uc as CommonClass).uCh_CheckedChanged; 
									}
								}
								else if (dataType == typeof(UltraComboEditor))
								{
									UltraComboEditor box = ctrls[0] as UltraComboEditor;
									if (box is object)
									{
											var c = s.GetSubSystemSettingsByParams(attr.SettingsType);
											if (c.Count > 0)
											{
												box.Value = c[0].SettingsValue;
											}
									}
								}
								else if (dataType == typeof(UltraOptionSet))
								{
									UltraOptionSet set = ctrls[0] as UltraOptionSet;
									// Option sets with no items are skipped, which matches
									// SetDefaultValues, since that method also needs an item to
									// check.
									if (set is object && set.Items.Count > 0)
									{
											var c = s.GetSubSystemSettingsByParams(attr.SettingsType);
											if (c.Count > 0)
											{
												set.Value = c[0].SettingsValue;
											}
									}
								}
								else if (dataType == typeof(UltraGrid))
								{
									UltraGrid grid = ctrls[0] as UltraGrid;
									if (grid is object)
									{
										if (!(string.IsNullOrEmpty(attr.CheckedColumnName)) && !(string.IsNullOrEmpty(attr.ValueColumnName)))
										{
											grid.Update();
											DataTable t = grid.DataSource as DataTable;
											if (t is object)
											{
													// A row is cleared when its value column equals any
													// stored value for this setting type; the other rows
													// keep the true set by SetDefaultValues. For
													// example, stored values 3 and 9 clear the rows
													// holding 3 and 9. The stored entries are fetched
													// again for every row.
													foreach (DataRow row in t.Rows)
													{
														foreach (var n in s.GetSubSystemSettingsByParams(attr.SettingsType))
														{
															if (Convert.ToInt64(row[t.Columns[attr.ValueColumnName]]) == n.SettingsValue)
															{
																row[t.Columns[attr.CheckedColumnName]] = false;
															}
														}
													}
													grid.DataSource = t;
													grid.Update(); 
											}
										}
									}
								}
								else if (dataType == typeof(UltraTree))
								{
									UltraTree tree = ctrls[0] as UltraTree;
									if (tree is object)
									{
										if (string.IsNullOrEmpty(attr.CheckedColumnName) || string.IsNullOrEmpty(attr.ValueColumnName))
										{
											SetTreeChangedItems(tree, s.GetSubSystemSettingsByParams(attr.SettingsType));
										}
										else
										{
											SetTreeChangedItems(tree, s.GetSubSystemSettingsByParams(attr.SettingsType)
												, attr.CheckedColumnName, attr.ValueColumnName);
										}
									}
								}
							}
						}
					}
				}	
			}
			catch (Exception)
			{
				tn = false;
			}
			return tn;
		}
		
		/// <summary>
		/// Check editors take uc.Enabled, combos select index 0, option sets check their first
		/// item, and grid rows get their checked column set to true; tree controls are left as they
		/// are. Returns false if an exception ends the pass early.
		/// </summary>
		public bool SetDefaultValues(UserControl uc)
		{
			bool tn = true;
			try
			{
				var tMembers = uc.GetType().GetMembers(System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | 
				System.Reflection.BindingFlags.NonPublic |
				System.Reflection.BindingFlags.DeclaredOnly);
				var attrForEachMember = new Dictionary<System.Reflection.MemberInfo, object[]>();
				foreach (var m in tMembers)
				{
					var attrArray = m.GetCustomAttributes(typeof(CtrlUsingAttribute), true);
					if (attrArray.Length > 0)
					{
						attrForEachMember.Add(m, attrArray);
					}
				}
				foreach (var item in attrForEachMember)
				{
					if (item.Key.MemberType == System.Reflection.MemberTypes.Field || item.Key.MemberType == System.Reflection.MemberTypes.Property)
					{
						CtrlUsingAttribute attr = item.Value[0] as CtrlUsingAttribute;
						if (attr is object)
						{
							var ctrls = uc.Controls.Find(item.Key.Name, true);
							if (ctrls.Length > 0)
							{
								var dataType = 
									item.Key.MemberType == System.Reflection.MemberTypes.Field ? 
									((System.Reflection.FieldInfo)item.Key).FieldType :
									((System.Reflection.PropertyInfo)item.Key).PropertyType;

								if (dataType == typeof(UltraCheckEditor))
								{
									UltraCheckEditor chk = ctrls[0] as UltraCheckEditor;
									if (chk is object)
									{
										// A disabled host control therefore starts with all its
										// check editors cleared.
										chk.CheckedValue = uc.Enabled;	
									}
								}
								else if (dataType == typeof(UltraComboEditor))
								{
									UltraComboEditor box = ctrls[0] as UltraComboEditor;
									if (box is object)
									{
										box.SelectedIndex = 0;
									}
								}
								else if (dataType == typeof(UltraOptionSet))
								{
									UltraOptionSet set = ctrls[0] as UltraOptionSet;
									if (set is object && set.Items.Count > 0)
									{
										set.CheckedItem = set.Items[0];
									}
								}
								else if (dataType == typeof(UltraGrid))
								{
									UltraGrid grid = ctrls[0] as UltraGrid;
									if (grid is object)
									{
										if (!(string.IsNullOrEmpty(attr.CheckedColumnName)) && !(string.IsNullOrEmpty(attr.ValueColumnName)))
										{
											DataTable t = grid.DataSource as DataTable;
											if (t is object)
											{
												foreach (DataRow row in t.Rows)
												{
													// Only false values are overwritten. A DBNull in the
													// checked column makes Convert throw, which ends the
													// whole pass.
													if (!Convert.ToBoolean(row[t.Columns[attr.CheckedColumnName]]))
													{
														row[t.Columns[attr.CheckedColumnName]] = true;
													}
												}
												grid.DataSource = t;
											}
										}
									}
								}
							}
						}
					}
				} 
			}
			catch (Exception)
			{
				tn = false;
			}
			return tn;
		}
		
		private SubSystemSettingsCollection GetTreeChangedItems(UltraTree e)
		{
			SubSystemSettingsCollection t = new SubSystemSettingsCollection();
			return t;
		} 
		
		private SubSystemSettingsCollection GetTreeChangedItems(UltraTree e, string checkedColName, string valueColName)
		{
			SubSystemSettingsCollection t = new SubSystemSettingsCollection();
			return t;	
		}
		
		private bool SetTreeChangedItems(UltraTree e, SubSystemSettingsCollection s)
		{
			return false;
		}
		
		private bool SetTreeChangedItems(UltraTree e, SubSystemSettingsCollection s, string checkedColName, string valueColName)
		{
			return false;
		}
	}
}
