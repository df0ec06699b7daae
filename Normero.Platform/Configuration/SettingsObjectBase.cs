/*
 * Maps the public fields of a settings subclass to and from an XML settings store. The subclass's
 * SettingsSectionAttribute path locates its node in the document returned by the default provider,
 * and any missing part of that path is created. Each field's SettingsPropertyAttribute names an
 * element or an attribute under that node. Construction reads values into the fields and converts
 * them. BeginEdit rebinds the object to the working copy, and Save writes the fields back,
 * committing through SettingsManager only while the object is still in Original mode. Select and
 * AddSetting build settings objects of another type beneath this object's node and pass on its
 * mode.
 */
using System;
using System.Reflection;
using System.Configuration;
using Normero.Platform.Diagnostics;
using System.Xml;

namespace Normero.Platform.Configuration {
	public abstract class SettingsObjectBase {
		private string _path;
		private FieldInfo[] _fields;
		private bool _isDirty;
		private ConfigurationNode _configurationNode;
		private SettingsMode _mode;

		/// <summary>
		/// Passing null makes the other constructor find or create the node in the Original store.
		/// </summary>
		public SettingsObjectBase() : this(null) {
		}

		/// <summary>
		/// When configNode is null, the node is found or created from the subclass's section path.
		/// Select and AddSetting pass a node through Activator, so subclasses used with them need a
		/// public constructor that takes a ConfigurationNode.
		/// </summary>
		public SettingsObjectBase(ConfigurationNode configNode) {
			if (configNode == null)
				configNode = GetConfigNode(GetSettingsDocument(SettingsMode.Original));
			Initialize(configNode);
		}

		public SettingsMode Mode {
			get {
				return _mode;
			}
		}

		/// <summary>
		/// Rebinds to the same path in the working-copy document and reads every field again from
		/// there, so field changes that were not saved are replaced by working-copy values.
		/// AddSetting calls this before it adds any nodes.
		/// </summary>
		internal void BeginEdit() {
			ConfigurationNode node = GetConfigNode(GetSettingsDocument(SettingsMode.WorkingCopy));
			Initialize(node);
			_mode = SettingsMode.WorkingCopy;
		}

		public bool IsDirty {
			get {
				return _isDirty;
			}
		}

		protected virtual void OnSave() {
		}

		protected virtual void OnSaveComplete() {
		}

		/// <summary>
		/// Removes this object's element from its parent in the XML. The fields keep their values,
		/// and this call does not persist anything.
		/// </summary>
		public void Delete() {
			((XmlElement)this.ConfigurationNode.Parent.XmlElement).RemoveChild(this.ConfigurationNode.XmlElement);
		}

		/// <summary>
		/// The path of the type's section attribute is evaluated relative to this object's node,
		/// not the document root. One instance is built for each matching node, in node order. A
		/// type without the attribute yields an empty array.
		/// </summary>
		public SettingsObjectBase[] Select(Type type) {
			SettingsSectionAttribute attribute = (SettingsSectionAttribute) Attribute.GetCustomAttribute(type, typeof(SettingsSectionAttribute));
			SettingsObjectBase[] settings = null;
			if (attribute != null) {
				ConfigurationNode node = this.ConfigurationNode;
				ConfigurationNodeCollection nodes = node.SelectNodes(attribute.Path);
				// Array.CreateInstance makes an array of the concrete type, so callers can cast
				// the result to that type's array.
				settings = (SettingsObjectBase[]) Array.CreateInstance(type, nodes.Count);
				for (Int32 i = 0; i < settings.Length; i++) {
					settings[i] = (SettingsObjectBase) Activator.CreateInstance(type, nodes[i]);
					settings[i]._mode = Mode;
				}
			} else {
				settings = new SettingsObjectBase[0];
			}
			return settings;
		}

		/// <summary>
		/// Public instance fields are looked up once for each object and then cached.
		/// </summary>
		private FieldInfo[] Fields {
			get {
				if (_fields == null) {
					BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;
					_fields = GetType().GetFields(flags);
				}
				return _fields;
			}
		}

		/// <summary>
		/// Fields are filled before the node is stored. A null node, which comes from a type with
		/// no section attribute, leaves every field at its current value.
		/// </summary>
		private void Initialize(ConfigurationNode configNode) {
			if (configNode != null)
				SetFields(configNode);
			_configurationNode = configNode;
		}

		private ConfigurationNode ConfigurationNode {
			get {
				return _configurationNode;
			}
		}

		/// <summary>
		/// Converts stored text to the field's type. For example, "Red" becomes the enum member of
		/// that name and a GUID string becomes a Guid. String fields get the text unchanged, and
		/// other types go through Convert.ChangeType, so text such as "abc" for an int field
		/// throws.
		/// </summary>
		private Object ConvertValue(Type type, string configValue) {
			if (type == typeof(Guid)) {
				return new Guid(configValue);
			} else if (type == typeof(Decimal)) {
				return Convert.ToDecimal(configValue);
			} else if (type.IsEnum) {
				return Enum.Parse(type, configValue);
			} else if (type == typeof(EntityKey)) {
				return EntityKey.FromObject(configValue);
			} else if (type != typeof(string)) {
				return Convert.ChangeType(configValue, type);
			} else {
				return configValue;
			}
		}

		/// <summary>
		/// Fields without SettingsPropertyAttribute get null from GetValue and are skipped. A
		/// failed conversion is logged and retried with the attribute's default.
		/// ConfigurationErrorsException, which names the stored value, is thrown only when that
		/// retry also fails.
		/// </summary>
		private void SetFields(ConfigurationNode configNode) {
			foreach (FieldInfo field in Fields) {
				SettingsPropertyAttribute attribute = GetPropertyAttribute(field);
				string configValue = GetValue(configNode, attribute);
				if (configValue != null) {
					try {
						object o = ConvertValue(field.FieldType, configValue);
						field.SetValue(this, o);
					} catch (Exception e) {
						Log.Exception(e);
						try {
							// try to set the default value
							object o = ConvertValue(field.FieldType, attribute.DefaultValue.ToString());
							field.SetValue(this, o);
						} catch (Exception re) {
							string message = string.Format("Could not initialize field '{0}' for object '{1}' using value '{2}'.", field.Name, GetType().FullName, configValue);
							throw new ConfigurationErrorsException(message, re);
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the backslash-separated section path from the document element, reusing existing
		/// children and adding missing ones, so the path exists after the call. Empty segments are
		/// skipped, and a path with no non-empty segment throws. Returns null when the type has no
		/// section attribute.
		/// </summary>
		private ConfigurationNode GetConfigNode(XmlDocument document) {
			SettingsSectionAttribute attribute = (SettingsSectionAttribute) Attribute.GetCustomAttribute(GetType(), typeof(SettingsSectionAttribute));
			if (attribute != null) {
				ConfigurationNode node = new ConfigurationNode(document.DocumentElement);
				ConfigurationNode childNode = null;
				_path = attribute.Path;
				string[] keys = attribute.Path.Split('\\');
				foreach (string key in keys) {
					if (key.Length > 0) {
						if (node.Nodes.Contains(key)) {
							childNode = node.Nodes[key];
							node = childNode;
						} else {
							childNode = node.AddChildNode(key);
						}
						node = childNode;
					}
				}
				if (childNode == null) {
					string message = string.Format("The settings path '{0}' is invalid.", attribute.Path);
					throw new InvalidOperationException(message);
				}
				return childNode;
			}
			return null;
		}

		/// <summary>
		/// Switches this object to the working copy first, then builds the slash-separated path
		/// below its node. Intermediate segments reuse existing children, but the last segment
		/// always adds a new child, so each call creates a new element even when one with that name
		/// exists. The new object reads its fields from that empty node, so every field takes its
		/// attribute default.
		/// </summary>
		public SettingsObjectBase AddSetting(Type type) {
			BeginEdit();
			SettingsSectionAttribute attribute =
			(SettingsSectionAttribute) Attribute
			.GetCustomAttribute(type, typeof(SettingsSectionAttribute));
			if (attribute != null) {
				ConfigurationNode node = this.ConfigurationNode;
				ConfigurationNode childNode = null;
				string[] keys = attribute.Path.Split('/');
				for (Int32 i = 0; i < keys.Length; i++) {
					string key = keys[i];
					if (key.Length > 0) {
						if (i < keys.Length - 1 && node.Nodes.Contains(key)) {
							childNode = node.Nodes[key];
							node = childNode;
						} else {
							childNode = node.AddChildNode(key);
						}
						node = childNode;
					}
				}
				if (childNode == null) {
					string message = string.Format("The settings path '{0}' is invalid.", attribute.Path);
					throw new InvalidOperationException(message);
				}
				SettingsObjectBase setting = (SettingsObjectBase)Activator.CreateInstance(type, childNode);
				setting._mode = this.Mode;
				return setting;
			}
			string description = string.Format("The type '{0}' does not have a SettingsSectionAttribute defined.", type.FullName);
			throw new ArgumentException(description);
		}

		private SettingsPropertyAttribute GetPropertyAttribute(FieldInfo field) {
			return (SettingsPropertyAttribute) Attribute.GetCustomAttribute(field, typeof(SettingsPropertyAttribute));
		}

		/// <summary>
		/// Element persistence reads the attribute ValueName on the child element named Path, and
		/// Attribute persistence reads the attribute Path on this node. For example, with Path
		/// "timeout" and ValueName "value", &lt;timeout value="30"/&gt; yields "30". A missing
		/// value falls back to the default's text, so the result is null only when the field has no
		/// property attribute.
		/// </summary>
		private string GetValue(ConfigurationNode configNode, SettingsPropertyAttribute attribute) {
			string value = null;
			if (attribute != null) {
				switch (attribute.PersistenceType) {
				case PersistenceType.Element:
					if (configNode.Nodes.Contains(attribute.Path) && configNode.Nodes[attribute.Path].HasAttribute(attribute.ValueName))
						value = configNode.Nodes[attribute.Path].GetAttribute(attribute.ValueName).Value;
					break;
				case PersistenceType.Attribute:
					if (configNode.HasAttribute(attribute.Path))
						value = configNode.GetAttribute(attribute.Path).Value;
					break;
				}
				if (value == null)
					value = attribute.DefaultValue.ToString();
			}
			return value;
		}

		/// <summary>
		/// Writes one field in the same layout that GetValue reads, creating the child element or
		/// attribute when it is absent. A null field is written as the attribute's default.
		/// </summary>
		private void SetValue(ConfigurationNode configNode, FieldInfo field) {
			SettingsPropertyAttribute attribute = GetPropertyAttribute(field);
			if (attribute != null) {
				object value = field.GetValue(this);
				if (value == null)
					value = attribute.DefaultValue;
				ConfigurationNode childNode = null;
				string oldValue = null;
				string newValue = value.ToString();
				switch (attribute.PersistenceType) {
				case PersistenceType.Element:
					if (configNode.Nodes.Contains(attribute.Path)) {
						childNode = configNode.Nodes[attribute.Path];
					} else {
						childNode = configNode.AddChildNode(attribute.Path);
					}
					if (childNode.XmlElement.HasAttribute(attribute.ValueName)) {
						oldValue = childNode.GetAttribute(attribute.ValueName).Value;
						childNode.GetAttribute(attribute.ValueName).Value = newValue;
					} else {
						childNode.AddAttribute(attribute.ValueName, newValue);
					}
					break;
				case PersistenceType.Attribute:
					if (configNode.HasAttribute(attribute.Path)) {
						oldValue = configNode.GetAttribute(attribute.Path).Value;
						configNode.GetAttribute(attribute.Path).Value = newValue;
					} else {
						configNode.AddAttribute(attribute.Path, newValue);
					}
					break;
				}
				// A newly added attribute has no old value, so it counts as changed. The
				// comparison is case-sensitive.
				_isDirty = !(String.Compare(oldValue, newValue, false) == 0);
			}
		}

		private XmlDocument GetSettingsDocument(SettingsMode mode) {
			return SettingsManager.Providers["(Default)"].GetSettingsStore(mode);
		}

		/// <summary>
		/// In Original mode the fields are written into the working-copy node and then all changes
		/// are committed. In WorkingCopy mode they are written to the bound node and nothing is
		/// committed here. OnSave runs before any field is written and OnSaveComplete runs
		/// afterwards; neither runs when there is no node.
		/// </summary>
		public void Save() {
			ConfigurationNode node = this.ConfigurationNode;
			if (Mode == SettingsMode.Original)
				node = GetConfigNode(GetSettingsDocument(SettingsMode.WorkingCopy));
			if (node != null) {
				OnSave();
				foreach (FieldInfo field in Fields) {
					SetValue(node, field);
				}
				if (Mode == SettingsMode.Original) {
					SettingsManager.SaveAllChanges();
				}
				OnSaveComplete();
			}
		}
	}
}
