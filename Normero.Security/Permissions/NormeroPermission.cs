/*
 * Code access permission whose Demand checks the current NormeroUser instead of walking the call
 * stack: it requires authentication unless the authenticated flag is off, and the user must hold
 * every comma-separated name in Permission. NormeroPermissionAttribute builds these permissions
 * declaratively from its Permission and Authenticated properties. ToXml and FromXml carry the name
 * through the security XML form.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using Normero.Platform.Security;
namespace Normero.Security.Permissions
{
	public class NormeroPermission : IPermission, IUnrestrictedPermission
	{
		string _permission = null;
		bool _unrestricted = false;
		bool _authenticated = true;
		//
		public NormeroPermission( PermissionState state ) 
		{
			// Unrestricted keeps authentication required with no name; None clears the
			// authentication flag, so that permission's Demand passes for anyone.
			if (state == PermissionState.Unrestricted) 
				_unrestricted = true;
			else if (state == PermissionState.None) 
				_authenticated = false;
		}
		//
		public NormeroPermission(string permission,  bool authenticated) 
		{
			_permission = permission;
			_authenticated = authenticated;
		}
		//
		public string Permission { get { return _permission; } set { _permission = value; }}
		// 
		public IPermission Intersect(IPermission target) 
		{
			// Intersect and IsSubsetOf are not implemented as set operations. They always return
			// null or false.
			return null;
		}
		//
		public bool IsSubsetOf( IPermission target ) 
		{
			return false;
		}

		public IPermission Copy() 
		{
			// The copy keeps the name and authentication flag; its unrestricted flag starts false.
			return new NormeroPermission(Permission, _authenticated);
		}

		public IPermission Union(IPermission target) 
		{
			// The union demands what both demand: authentication if either asks for it, and
			// every name, kept in one comma-separated name.
			if (target == null)
				return Copy();
			// A target of any other permission type fails this cast with an InvalidCastException.
			NormeroPermission other = (NormeroPermission)target;
			string permission = Permission;
			if (other.Permission != null && other.Permission.Length > 0)
				permission = (permission == null || permission.Length == 0) ? other.Permission : permission + "," + other.Permission;
			return new NormeroPermission(permission, _authenticated || other._authenticated);
		}

		public void Demand() 
		{
			NormeroUser user = NormeroUser.Current;
			bool permitted = false;
			//
			permitted = _authenticated? user.IsAuthenticated : true ;
			// A null name is split as an empty string, giving one empty entry that HasPermission
			// grants; "Read,Write" gives two names, and both must be held for permitted to stay
			// true.
			foreach (string name in (Permission == null ? string.Empty : Permission).Split(','))
				permitted &= user.HasPermission(name);
			//
			if (!permitted)
			{
				throw new SecurityException("Permission denied.", this.GetType());
			}
		}
		#region ISecurityEncodable Members

		public void FromXml(SecurityElement e) 
		{
			// Only the name is read back; the authentication and unrestricted flags keep their
			// current values.
			_permission = e.Attribute("permissionName");
		}
		public SecurityElement ToXml() 
		{
			SecurityElement e = new SecurityElement("IPermission");
			// Compute the fully qualified type name of this permission.
			Type type = this.GetType();
			StringBuilder assemblyName = new StringBuilder(type.Assembly.ToString());
			//
			assemblyName.Replace('"', '\'');
			e.AddAttribute("class", type.FullName + ", " + assemblyName.ToString());
			e.AddAttribute("version", "1");
	        // if we have a _permission, add it to the xml output
			if (Permission != null)
			{
				e.AddAttribute("permissionName", Permission);
			}
			e.AddAttribute("unrestricted",_unrestricted.ToString());
			return e;
		}
		#endregion

		#region IUnrestrictedPermission Members
		public bool IsUnrestricted() 
		{
			// Reports false whatever state the permission was built with.
			return false;
		}
		#endregion
	}


	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false), Serializable]
	public sealed class NormeroPermissionAttribute : CodeAccessSecurityAttribute
	{
		string _permission = null;
		bool _authenticated = true;
		//
		public NormeroPermissionAttribute(SecurityAction action) : base(action) 
		{
		}
		//
		public string Permission { get { return _permission; } set { _permission = value; } }
		//
		public bool Authenticated { get { return _authenticated; } set { _authenticated = value; } }
		//
		override public IPermission CreatePermission() 
		{
			// The unrestricted path builds a permission with no name, so its Demand requires only
			// an authenticated user.
			if (this.Unrestricted)
				return new NormeroPermission(PermissionState.Unrestricted);
			else
				return new NormeroPermission(Permission, Authenticated);
		}
	}
}
