using System;
using System.Threading;
using System.Collections;
using Normero.Platform.Diagnostics;

namespace Normero.Platform.Threading {
	/// <summary>
	/// Manages resource locking providing single writer re-entrant lock and multiple
	/// reader locks. Supports upgrade to writer conditions.
	/// </summary>
	/// <remarks>
	/// reads: concurrent
	/// writes: single writer
	/// upgrade: multi-reader w/ single upgrader to writer.
	/// </remarks>
	public class ResourceLock : DisposableObject {
		public static int DefaultReadTimeout = 30000;
		public static int DefaultWriteTimeout = 60000;

		/// <summary>
		/// One ReaderWriterLock per resource name, shared by every ResourceLock for that name;
		/// entries are never removed.
		/// </summary>
		private static Hashtable _locks = null;

		private string _resourceName;
		private ReaderWriterLock _lock;
		private LockType _type;
		private LockCookie _cookie;

		static ResourceLock() {
			_locks = null;
		}

		private ResourceLock(string resourceName) {
			_resourceName = resourceName;
			// Locks are owned by the calling thread, so each instance must be disposed on the
			// thread that acquired it.
			_lock = this.GetLock(resourceName);
		}

		private void AquireReadLock(int millisecondsTimeout) {
			string format = "READLOCK_AQUIRE: {0}";
			Log.Trace(format, ResourceName);

			_lock.AcquireReaderLock(millisecondsTimeout);
			
			_type = LockType.Read;
		}

		private void AquireWriteLock(int millisecondsTimeout) {
			// A thread holding the read lock that asked for the writer lock directly would wait on
			// itself; upgrading avoids that.
			if(this.HasReadLock) {
				string format = "WRITELOCK_UPGRADE: {0}";
				Log.Trace(format, ResourceName);

				// An upgrade may briefly let other writers in, so data read before it can be
				// stale; the cookie restores the read lock on dispose.
				_cookie = _lock.UpgradeToWriterLock(millisecondsTimeout);
				_type = LockType.Upgrade;
			} else {
				string format = "WRITELOCK_AQUIRE: {0}";
				Log.Trace(format, ResourceName);

				// Re-entrant: a thread already holding the writer lock just raises its count.
				_lock.AcquireWriterLock(millisecondsTimeout);
				_type = LockType.Write;
			}
		}

		/// <summary>
		/// Gets the resource name of this lock.
		/// </summary>
		public string ResourceName {
			get { return _resourceName; }
		}

		/// <summary>
		/// Gets the resource lock type.
		/// </summary>
		public LockType Type {
			get { return _type; }
		}

		/// <summary>
		/// Gets wether or not a read lock is held.
		/// </summary>
		public bool HasReadLock {
            // Reports only the calling thread's ownership.
            get { return _lock.IsReaderLockHeld; }
		}

		/// <summary>
		/// Gets wether or not the writer lock is held.
		/// </summary>
		public bool HasWriteLock {
            get { return _lock.IsWriterLockHeld; }
		}

		private ReaderWriterLock GetLock(string resourceName) {
			ReaderWriterLock rwl = null;

			if(Locks.ContainsKey(resourceName)) {
				rwl = (ReaderWriterLock)Locks[resourceName];
			} else {
				lock(Locks.SyncRoot) {
					if(Locks.ContainsKey(resourceName)) {
						rwl = (ReaderWriterLock)Locks[resourceName];
					} else {
						rwl = new ReaderWriterLock();
						Locks.Add(resourceName, rwl);
					}
				}
			}

			return rwl;
		}

		/// <summary>
		/// Acquires a reader lock on the named resource using the default timeout.
		/// </summary>
		/// <param name="resourceName">The resource name.</param>
		/// <returns>The acquired reader lock.</returns>
		public static ResourceLock LockRead(string resourceName) {
			return LockRead(resourceName, DefaultReadTimeout);
		}

		/// <summary>
		/// Acquires a reader lock on the named resource.
		/// </summary>
		/// <param name="resourceName">The resource name.</param>
		/// <param name="millisecondsTimeout">The timeout in milliseconds.</param>
		/// <returns>The acquired reader lock.</returns>
		public static ResourceLock LockRead(string resourceName, int millisecondsTimeout) {
			ResourceLock rl = new ResourceLock(resourceName);

			try {
				rl.AquireReadLock(millisecondsTimeout);
				return rl;
			} catch {
				GC.SuppressFinalize(rl);
				throw;
			}
		}

		/// <summary>
		/// Acquires a writer lock on the named resource using the default timeout.
		/// </summary>
		/// <param name="resourceName">The resource name.</param>
		/// <returns>The acquired writer lock.</returns>
		public static ResourceLock LockWrite(string resourceName) {
			return LockWrite(resourceName, DefaultWriteTimeout);
		}

		/// <summary>
		/// Acquires a writer lock on the named resource.
		/// </summary>
		/// <param name="resourceName">The resource name.</param>
		/// <param name="millisecondsTimeout">The timeout in milliseconds.</param>
		/// <returns>The acquired writer lock.</returns>
		/// <remarks>
		/// Upgrades the current reader lock to the writer lock if present.
		/// </remarks>
		public static ResourceLock LockWrite(string resourceName, int millisecondsTimeout) {
			ResourceLock rl = new ResourceLock(resourceName);

			try {
				rl.AquireWriteLock(millisecondsTimeout);												
				return rl;
			} catch {
				GC.SuppressFinalize(rl);
				throw;
			}
		}

		/// <summary>
		/// Inherited from base class to notify on dispose condition.
		/// </summary>
		/// <param name="disposing">True is dispose, otherwise finalize.</param>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Each instance releases exactly one acquisition; nested locks must be disposed in
				// reverse order.
				switch(Type) {
					case LockType.Read:
						string frmtA = "READLOCK_RELEASE: {0}";
						Log.Trace(frmtA, ResourceName);

						_lock.ReleaseReaderLock();
						break;
					case LockType.Write:
						string frmtB = "WRITELOCK_RELEASE: {0}";
						Log.Trace(frmtB, ResourceName);

						_lock.ReleaseWriterLock();
						break;
					case LockType.Upgrade:
						string frmtC = "WRITELOCK_DOWNGRADE: {0}";
						Log.Trace(frmtC, ResourceName);

						// Returns the thread to the read lock it held before upgrading.
						_lock.DowngradeFromWriterLock(ref _cookie);
						break;
					default:
						break;
				}
			}
		}

		private static Hashtable Locks {
			get {
				if(_locks == null) {
					// Double-checked so only one table is ever created.
					lock(typeof(ResourceLock)) {
						if(_locks == null)
							_locks = new Hashtable();
					}
				}

				return _locks;
			}
		}
	}
}
