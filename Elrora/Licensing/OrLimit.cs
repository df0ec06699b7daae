namespace Elrora.Licensing
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Text;
	using System.Globalization;
	using Elrora.Licensing.Internal;

	/// <summary>

	/// <see cref="Limit"/> that contains multiple <see cref="Limit"/>

	/// instances.  Checks of this type succeeds if at least one sub-check

	/// validates to true.

	/// </summary>

	internal class OrLimit	: ContainerLimit

	{
		#region Constructors

		/// <summary>

		/// Initializes a new instance of the OrLimit class.

		/// </summary>

		public OrLimit()
		{
		}
		#endregion

		#region Limit Members

		/// <summary>

		/// Gets a string that describes what test this limit performs.

		/// </summary>

		public override string Description
		{
			get { return StaticResourceProvider.CurrentProvider.GetString("MOL_Description"); }
		}
 

		/// <summary>

		/// Gets the name of this limit.

		/// </summary>

		public override string Name
		{
			get { return "Or"; }
		}
 

		/// <summary>

		/// This method is called after the owning <see cref="License"/> validates

		/// this limit. 

		/// </summary>

		/// <param name="context">The contextual <see cref="LicenseContext"/> in which this license validated.</param>

		/// <param name="type">The <see cref="Type"/> requesting a license.</param>

		/// <param name="instance">The instance of <see paramref="type"/> requesting the license.</param>

		/// <exception cref="LicenseException">Thrown if none of the sub-<see cref="Limit"/>s is granted.</exception>

		public override void Granted(LicenseContext context, Type type, object instance)
		{
			// Sub-limits are tried in list order, not the local, remote, GUI order of Validate.
			// The first one whose Granted returns without throwing ends the check, and any
			// exception counts as that sub-limit not being granted.
			foreach (Limit limit in Limits)
			{
				try
				{
					limit.Granted(context, type, instance);
					return;
				}
				catch
				{
				}
			}

			// Reached only when every sub-limit threw, or when there are no sub-limits.
			throw new LicenseException(type, instance, License.InvalidReason);
		}
 

		/// <summary>

		/// Validates this limit for the specified <see cref="Type"/> and instance within

		/// the specified <see cref="LicenseContext"/>.

		/// </summary>

		/// <param name="context">A <see cref="LicenseContext"/> in which this limit validates.</param>

		/// <param name="type">The <see cref="Type"/> requesting a license.</param>

		/// <param name="instance">The instance of <see paramref="type"/> requesting a license.</param>

		/// <returns>true if the limit is valid; otherwise false.</returns>

		public override bool Validate(LicenseContext context, Type type, object instance)
		{
			// Limits that show a dialog are held back until every other limit has failed, so a
			// dialog never appears when a silent check would pass. Remote limits wait until all
			// local ones have failed.
			ArrayList guiLimits = new ArrayList();
			ArrayList remoteLimits = new ArrayList();

			foreach (Limit limit in Limits)
			{
				// Copy license instance into sub-limits if license is not set.
				if (limit.License == null)
					limit.License = License;

				// IsGui is tested first, so a limit that is both GUI and remote is checked with
				// the GUI limits.
				if (limit.IsGui == true)
				{
					guiLimits.Add(limit);
				}
				else if (limit.IsRemote == true)
				{
					remoteLimits.Add(limit);
				}
				else if (limit.Validate(context, type, instance) == true)
				{
					return true;
				}
			}

			foreach (Limit limit in remoteLimits)
			{
				if (limit.IsGui == true)
				{
					guiLimits.Add(limit);
				}
				else if (limit.Validate(context, type, instance) == true)
				{
					return true;
				}
			}

			foreach (Limit guiLimit in guiLimits)
			{
				if (guiLimit.Validate(context, type, instance) == true)
				{
					return true;
				}
			}

			// This is also the result when the container has no sub-limits.
			return false;
		}
  

		/// <summary>

		/// Gets a string that describes the ways in which this limit is being violated.

		/// </summary>

		public override string GetDetailsDescription()
		{
			StringBuilder builder = new StringBuilder();

			foreach (Limit limit in Limits)
			{
				if (builder.Length > 0)
				{
					builder.Append(", ");
				}

				// Doubled braces emit literal braces, giving entries like "{Name - Description
				// (details)}" joined by ", ". With no sub-limits the result is an empty string.
				builder.AppendFormat(
					CultureInfo.InvariantCulture,
					"{{{0} - {1} ({2})}}",
					limit.Name,
					limit.Description,
					limit.GetDetailsDescription()
					);
			}

			return builder.ToString();
		}
		#endregion
	}
}
