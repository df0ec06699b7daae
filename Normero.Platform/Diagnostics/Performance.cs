using System;
using System.Diagnostics;
using System.Collections;
using System.Security.Principal;

namespace Normero.Platform.Diagnostics {
	/// <summary>
	/// Gathers performance performance counter data.
	/// </summary>
	public class Performance : DisposableObject {
		private static Hashtable _counters;
		private string _blockName;

		/// <summary>
		/// Static constructor.
		/// </summary>
		static Performance() {
			_counters = new Hashtable();
		}

		private Performance(string name) {
			_blockName = name;
		}

		/// <summary>
		/// Creates and returns a new instance of performance class.
		/// </summary>
		/// <param name="name">The name of the counter.</param>
		/// <returns>A performance instance.</returns>
		public static Performance Start(string name) {
			return new Performance(name);
		}

		/// <summary>
		/// Incriments the performance counter by one.
		/// </summary>
		/// <param name="name">The name of the counter.</param>
		public static void Incriment(string name) {
			GetCounter(name).Increment();
		}

		/// <summary>
		/// Decrements the performance counter by one.
		/// </summary>
		/// <param name="name">The name of the counter.</param>
		public static void Decrement(string name) {
			GetCounter(name).Decrement();
		}

		private static PerformanceCounter GetCounter(string name) {
			PerformanceCounter counter = null;

			// Hashtable allows concurrent reads with one writer, so the unlocked lookup is
			// followed by a locked recheck to avoid adding a name twice.
			if(_counters.Contains(name)) {
				counter = (PerformanceCounter)_counters[name];
			} else {
				lock(_counters.SyncRoot) {
					if(_counters.Contains(name)) {
						counter = (PerformanceCounter)_counters[name];
					} else {
						// The category is created with the requested name as its counter and recreated
						// to register any name it lacks; changing it needs administrative rights.
						if(!PerformanceCounterCategory.Exists("Normero")) {
							PerformanceCounterCategory.Create("Normero",
								"Normero customer performance counters.",
								PerformanceCounterCategoryType.SingleInstance,
								name, string.Empty);
						} else if(!PerformanceCounterCategory.CounterExists(name, "Normero")) {
							CounterCreationDataCollection data = new CounterCreationDataCollection();
							foreach(PerformanceCounter existing in new PerformanceCounterCategory("Normero").GetCounters()) {
								data.Add(new CounterCreationData(existing.CounterName, existing.CounterHelp, existing.CounterType));
								existing.Dispose();
							}
							data.Add(new CounterCreationData(name, string.Empty, PerformanceCounterType.NumberOfItems32));
							PerformanceCounterCategory.Delete("Normero");
							PerformanceCounterCategory.Create("Normero",
								"Normero customer performance counters.",
								PerformanceCounterCategoryType.SingleInstance,
								data);
						}

						// Opened writable so Increment and Decrement can change it.
						counter = new PerformanceCounter("Normero", name, false);
						_counters.Add(name, counter);
					}
				}
			}

			return counter;
		}

		public static void IncrimentBy(string name, long value) {
			GetCounter(name).IncrementBy(value);
		}

		protected override void Dispose(bool disposing) {
		}
	}
}
