/*
 * Wraps one logged-on user's data: the user and person rows, an optional dealer row, and the role
 * and permission names, all taken once by the constructor. An instance built without user data
 * counts as anonymous: IsAuthenticated is false, and the profile properties, which go through
 * PersonData or UserData, throw a SecurityException from Demand. Current finds the user through
 * the HTTP context's principal or, outside a web request, the thread's principal. Edits change the
 * data sets in place; SaveChanges and SaveDealerData send them on through SecurityAgent, and
 * UndoChanges reverts them.
 */
using System;
using System.Data;
using System.Web;
using System.Threading;
using System.Collections;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
//
using Normero.Lab.Entity;
using Normero.Platform;
using Normero.Platform.Diagnostics;
using Normero.Platform.Security;
using Normero.Security.WSSecurity;
//
namespace Normero.Security
{
	public class NormeroUser : IUser 
	{
		ArrayList _roles;
		ArrayList _permissions;
		//
		UserDataSet _userData;
		DealerDataSet _dealerData;
		//
		UserDataSet.PersonRow _person;
		UserDataSet.UserRow _user;
		string _dealerCode;
		bool _isStale;
		//
		public NormeroUser(){}
		//
		public NormeroUser(UserDataSet user, string dealerCode, DealerDataSet dealer) 
		{
			// A null user leaves every field null, which gives the same anonymous state as the
			// parameterless constructor.
			if (user != null)
			{
				_userData = user;
				_dealerCode = dealerCode;
				//
				if (user.Person.Count > 0)
				{
					// Only the first person row and its first user row are used; a data set
					// lacking either is rejected with an exception.
					_person = user.Person[0];
					UserDataSet.UserRow[] users = _person.GetUserRows();
					if (users.Length>0)
					{
						_user = users[0];
					}
					else
						throw new Exception("Invalid user data.");
				}
				else
					throw new Exception("Invalid person data.");
				//
				if (dealer!=null && dealer.Dealer.Count>0) _dealerData = dealer;
				//
				_roles = new ArrayList(user.Role.Count + user.DealerRole.Count);
				// Role and dealer role names go into one list, so IsInRole-style checks see both
				// kinds; a name present in both tables is kept twice.
				for (int i=0; i<user.Role.Count; i++)
				{
					UserDataSet.RoleRow role = user.Role[i];
					_roles.Add(role.Name);
				}
				for (int i=0; i<user.DealerRole.Count; i++)
				{
					UserDataSet.DealerRoleRow role = user.DealerRole[i];
					_roles.Add(role.Name);
				}
				//
				_permissions = new ArrayList(_userData.Permission.Count);
				foreach (UserDataSet.PermissionRow perm in _userData.Permission)
				{
					_permissions.Add(perm.Name);	
				}
			}
		}
		//
		public bool IsStale { get { return _isStale; } set { _isStale = value; } }
		/// <summary>
		/// IsAuthenticated is tested first so an anonymous user gets false instead of the exception
		/// UserData would throw.
		/// </summary>
		public bool IsBuiltIn { get { return IsAuthenticated && UserData.BuiltIn; } }
		//
		public UserDataSet.UserPurchasePlanRow[] PurchasePlans 
		{
			get 
			{
				if (IsAuthenticated) 
					return _user.GetUserPurchasePlanRows();
				// Anonymous users get an empty array rather than null.
				return new UserDataSet.UserPurchasePlanRow[0];
			}
		}
		//
		public bool HasPermission(string permissionName)
		{
			// An empty or null name counts as granted, which lets NormeroPermission.Demand pass
			// when no permission name is set.
			if (permissionName==null || permissionName.Length==0) return true;
			if (_permissions==null) return false;
			// The comparison ignores case, so "read" matches a stored "Read"; surrounding spaces
			// are not trimmed.
			foreach (string p in _permissions) if (string.Compare(p, permissionName, true)==0) return true;
			return false;
		}
		//
		public string DealerCode { get { return _dealerCode; } }
		public bool IsDealerUser { get { return Dealer != null; } }
		//
		public void Demand() 
		{
			// IsAuthenticated depends only on whether the constructor found a user row.
			if (!IsAuthenticated) 
				throw new SecurityException("Access denied to anonymous user.");
		}
		// Crear usuario not logueado
		public static NormeroUser AnonymousUser 
		{
			get{ return new NormeroUser(); }
		}
		//
		// Grabar el perfil del usuario logueado
		public void SaveChanges() 
		{
			SecurityAgent.Instance.RequestSaveUser(_userData);
		}
		//
		// Solicitar el usuario actual
		// Si el usuario no esta logueado devuelve un user Anonimo
		// Asi simplificamos el trabajo al programador
		public static NormeroUser Current
		{
			get
			{
				NormeroPrincipal principal = null;
				
				// Outside ASP.NET there is no HttpContext, so the thread principal is used; inside
				// a request the context user is used instead.
				if (HttpContext.Current == null)
					principal = Thread.CurrentPrincipal as NormeroPrincipal;
				else
					principal = HttpContext.Current.User as NormeroPrincipal;
				
				// Falls back to a fresh anonymous user, so callers never get null when the
				// principal is not a NormeroPrincipal.
				return (principal != null) ? principal.Identity.User as NormeroUser: AnonymousUser;
			}
		}
		//
		// From UserDataSet
		public Gender Gender { get { return UserData.IsGenderNull() ? Gender.Undefined : (Gender)UserData.Gender; } set { UserData.Gender = (int)value;} }
		/// <summary>
		/// Stored integers are cast without a range check, so a stored 5 comes back as
		/// (ContentType)5; a null column reads as General.
		/// </summary>
		public ContentType ContentType { get { return UserData.IsContentTypeNull()? ContentType.General : (ContentType)UserData.ContentType; } set { UserData.ContentType = (int) value; } }
		public string UserName { get { return UserData.UserName;} }
		public string Nickname { get { return !UserData.IsNicknameNull()? UserData.Nickname : string.Empty;} }
		public int Id { get { return UserData.idUser;} }
		//
		// Grabar los datos comerciales del usuario
		public void SaveDealerData() 
		{
			if (_dealerData!=null) 
				SecurityAgent.Instance.RequestSaveDealer(_dealerData);
		}
		//
		public void UndoChanges() 
		{
			// RejectChanges reverts edits made since the data set last accepted changes, for the
			// user data and, when present, the dealer data.
			_userData.RejectChanges();
			if (_dealerData!=null)
				_dealerData.RejectChanges();
		}
		//
		public DealerDataSet.DealerRow Dealer 
		{
			get 
			{
				if (_dealerData!=null && _dealerData.Dealer.Count>0) 
					return _dealerData.Dealer[0];
				else
					return null;
			}
		}
		//
		public bool IsAuthenticated { get { return _user!=null;} }
		//
		public EntityKey DealerKey { get { return( Dealer != null )? (EntityKey) Dealer.idDealer : null; } }
		//
		public UserDataSet.PersonRow PersonData { get { Demand(); return _person;} }
		/// <summary>
		/// Both row accessors call Demand, so every profile property below throws for an anonymous
		/// user on read and on write.
		/// </summary>
		public UserDataSet.UserRow UserData { get { Demand(); return _user;} } 
		//
		// From UserDataSet
		public string FirstName { get { return PersonData.FirstName ;} set { PersonData.FirstName = value;} }
		public string LastName { get { return PersonData.LastName ;} set { PersonData.LastName = value;} }
		public string Address { get { return PersonData.Address ;} set { PersonData.Address = value;} }
		public string State { get { return PersonData.State ;} set { PersonData.State = value;} }
		public string Zip { get { return PersonData.Zip ;} set { PersonData.Zip = value;} }
		/// <summary>
		/// Phone numbers are kept as strings: each read parses the stored text and each write
		/// stores value.ToString().
		/// </summary>
		public PhoneNumber DayPhone { get { return PhoneNumber.Parse(PersonData.DayPhone) ;} set { PersonData.DayPhone = value.ToString();} }
		public string EMail { get { return PersonData.EMail ;} set { PersonData.EMail = value;} }
		public PhoneNumber NightPhone { get { return PhoneNumber.Parse(PersonData.NightPhone) ;} set { PersonData.NightPhone = value.ToString();} }
		public string City { get { return PersonData.City ;} set { PersonData.City = value;} }
		public string Company { get { return PersonData.Company ;} set { PersonData.Company = value;} }
		public string Country { get { return PersonData.Country ;} set { PersonData.Country = value;} }
		// 
		public static bool IsInRole(string role) 
		{
			// Uses Thread.CurrentPrincipal only, unlike Current, which prefers the HTTP context
			// user.
			return Thread.CurrentPrincipal.IsInRole(role);
		}
		//
		public string[] Roles
		{
			get
			{
				if (_roles != null) 
				{
					string[] roles = new string[_roles.Count];
					// Callers get a new array, so changing it leaves the stored role list
					// untouched.
					_roles.CopyTo(roles, 0);
					return roles;
				}
				else
					return new string[0];
			}
		}
	}
}
