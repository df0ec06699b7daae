using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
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

		/// <summary>
		/// A single stream's transfer aborted by its progress handler ends Cancelled, not Finished,
		/// although part of the stream is left uncopied.
		/// </summary>
		[Fact]
		public void AnAbortedStreamTransferEndsCancelled()
		{
			MemoryStream destination = new MemoryStream();
			StreamTransferClient client = new StreamTransferClient(Source(100, 1), destination);
			client.ChunkSize = 40;
			client.TransferProgress += (sender, e) => e.Abort();

			client.Start();

			Assert.Equal(StreamTransferState.Cancelled, client.State);
			Assert.Equal(40, destination.Length);
		}

		/// <summary>
		/// A source that ends before its length is read (here one already half read) stops the
		/// transfer with an IOException instead of reading nothing forever.
		/// </summary>
		[Fact]
		public void ASourceEndingBeforeItsLengthStopsTheTransfer()
		{
			MemoryStream source = Source(100, 1);
			source.Position = 50;
			StreamTransferClient client = new StreamTransferClient(source, new MemoryStream());

			Task transfer = Task.Run(() => client.Start());

			// The wait is limited, so a transfer that never ends fails the test instead of hanging
			// it: Wait then returns false and throws nothing.
			AggregateException error = Assert.Throws<AggregateException>(() => transfer.Wait(TimeSpan.FromSeconds(5)));
			Assert.IsType<IOException>(error.InnerException);
			Assert.Equal(StreamTransferState.Stopped, client.State);
		}
	}
}
