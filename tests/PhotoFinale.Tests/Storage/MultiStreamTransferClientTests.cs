using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Normero.Storage.IO;
using Xunit;

namespace PhotoFinale.Tests.Storage
{
	public class MultiStreamTransferClientTests
	{
		private static MemoryStream Source(int length, byte value)
		{
			byte[] data = new byte[length];
			for (int i = 0; i < length; i++)
				data[i] = value;
			return new MemoryStream(data);
		}

		[Fact]
		public void ReportsProgressOverAllStreamsAndItsStates()
		{
			MultiStreamTransferClient client = new MultiStreamTransferClient();
			MemoryStream first = new MemoryStream();
			MemoryStream second = new MemoryStream();
			client.Add(Source(100, 1), first);
			client.Add(Source(250, 2), second);

			List<string> progress = new List<string>();
			List<StreamTransferState> states = new List<StreamTransferState>();
			client.TransferProgress += (sender, e) => progress.Add(e.BytesTransferred + "/" + e.BytesTotal + " " + e.Progress.ToString("0.00", CultureInfo.InvariantCulture));
			client.StateChanged += (sender, e) => states.Add(((MultiStreamTransferClient)sender).State);

			Assert.Equal(350, client.BytesTotal);
			client.Start();

			Assert.Equal(new[] { "100/350 0.29", "350/350 1.00" }, progress.ToArray());
			Assert.Equal(new[] { StreamTransferState.Started, StreamTransferState.Finished }, states.ToArray());
			Assert.Equal(350, client.BytesTransferred);
			Assert.Equal(1.0f, client.Progress);
			Assert.Equal(100, first.Length);
			Assert.Equal(250, second.Length);
		}

		[Fact]
		public void AbortStopsTheTransferAsCancelled()
		{
			MultiStreamTransferClient client = new MultiStreamTransferClient();
			MemoryStream first = new MemoryStream();
			MemoryStream second = new MemoryStream();
			client.Add(Source(100, 1), first);
			client.Add(Source(250, 2), second);

			List<StreamTransferState> states = new List<StreamTransferState>();
			client.TransferProgress += (sender, e) => e.Abort();
			client.StateChanged += (sender, e) => states.Add(((MultiStreamTransferClient)sender).State);

			client.Start();

			Assert.Equal(new[] { StreamTransferState.Started, StreamTransferState.Cancelled }, states.ToArray());
			Assert.Equal(100, first.Length);
			Assert.Equal(0, second.Length);
		}
	}
}
