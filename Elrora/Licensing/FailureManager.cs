/*
 * Counts license failures per type name and reports when the count passes a limit, adding at most
 * one failure per run of calls that share a context hash; a success resets the count.
 */
using System;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using Debug=System.Diagnostics.Debug;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;

namespace Elrora.Licensing
{
	internal class FailureManager
	{
		System.Collections.Hashtable _failures = new System.Collections.Hashtable();
		System.Collections.Hashtable _lastContext = new System.Collections.Hashtable();

		public FailureManager()
		{
		}

		public bool RegisterFailure(LicenseContext context, Type type, int allowedFailures)
		{
			int hash = context.GetHashCode();
			object lastContext = _lastContext[type.FullName];
			object failures = _failures[type.FullName];

			// Repeat calls with the same context hash are not counted: contexts A, A, B give a
			// count of 2.
			if (failures==null || lastContext==null || (int)lastContext != hash)
			{
				if (failures==null)
					failures = 1;
				else
					failures = (int)failures+1;

				_lastContext[type.FullName] = hash;
				_failures[type.FullName] = failures;
			}

			return ((int)failures > allowedFailures);
		}

		public void RegisterSuccess(LicenseContext context, Type type)
		{
			// Clearing the context makes the next failure count from 0 to 1.
			_lastContext[type.FullName] = null;
			_failures[type.FullName] = 0;
		}

	}
}
