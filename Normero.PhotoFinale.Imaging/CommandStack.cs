/*
 * Holds the application-wide undo and redo history as two static stacks of commands and tracks
 * whether destructive changes are pending. Add pushes a command and trims the undo stack to the
 * configured depth. Undo and Redo hand the caller's current image and file to the command, run it,
 * and move it to the other stack.
 */
#region

using System;
using System.Collections;
using Normero.PhotoFinale.Base;

#endregion

namespace Normero.PhotoFinale.Imaging
{
	/// <summary>
	/// Summary description for CommandStack.
	/// </summary>
	public class CommandStack
	{
		private static Stack _undoStack = new Stack();
		private static Stack redoStack = new Stack();

		public static bool UndoEnabled = false;

		public CommandStack()
		{
		}

		public static void Clear()
		{
			while (_undoStack.Count > 0)
			{
				AppCommand command = (AppCommand)_undoStack.Pop();
				command.Dispose();
			}
			while (redoStack.Count > 0)
			{
				AppCommand command = (AppCommand)redoStack.Pop();
				command.Dispose();
			}
			ClearDirtyState();
		}

		private static bool _dirty;
		private static bool _permanentlyDirty;
		public static bool Dirty
		{
			get
			{
				// _permanentlyDirty is set when a destructive command is trimmed away and can no
				// longer be undone; Undo recomputes only _dirty, so that case stays dirty.
				return _dirty | _permanentlyDirty;
			}
		}

		public static void ClearDirtyState()
		{
			_dirty = false;
			_permanentlyDirty = false;
		}

		public static int UndoLevelsAvailable
		{
			get
			{
				return _undoStack.Count;
			}
		}

		public static int RedoLevelsAvailable
		{
			get
			{
				return redoStack.Count;
			}
		}

		public static AppCommand UndoCommandInfo
		{
			get
			{
				// Peek throws on an empty stack, so check UndoLevelsAvailable or
				// RedoLevelsAvailable first.
				AppCommand appCommand = (AppCommand)_undoStack.Peek();
				return appCommand;
			}
		}

		public static AppCommand RedoCommandInfo
		{
			get
			{
				AppCommand appCommand = (AppCommand)redoStack.Peek();
				return appCommand;
			}
		}

		public static AppCommand Add(AppCommand command)
		{
			if (command.Destructive) _dirty = true;
			_undoStack.Push(command);
			// trim the undo stack
			int undoLevels = (int)(decimal)Config.GetValue("Undo Levels");
			Trim(_undoStack, undoLevels);
			
			return command;
		}

		public static AppCommandResult Undo(AppCommandArgs args)
		{
			if (_undoStack.Count == 0) 
			{
				Utility.Log.Exception("_undoStack.Count == 0") ;
				return null;
			}
			AppCommand command = (AppCommand)_undoStack.Pop();
			command.Image = args.PFImage;
			command.FileInfo = args.FileInfo;
			command.Undo();
			redoStack.Push(command);
			bool result = false;
			foreach (AppCommand com in _undoStack)
			{
				if (com.Destructive) result = true;
			}
			// Dirty after undo only if a destructive command is still undoable.
			_dirty = result;

			return new AppCommandResult(command.OutputImage, command.OutputFileInfo);
		}

		public static AppCommandResult Redo(AppCommandArgs args)
		{
			if (redoStack.Count == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			AppCommand command = (AppCommand)redoStack.Pop();
			command.Image = args.PFImage;
			command.FileInfo = args.FileInfo;
			command.Redo();
			// Add puts the command back on the undo stack, marking dirty and trimming again.
			Add(command);

			return new AppCommandResult(command.OutputImage, command.OutputFileInfo);
		}

		public static void RemoveLastCommand()
		{
			if (_undoStack.Count == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			AppCommand command = (AppCommand)_undoStack.Pop();
			command.Dispose();
		}

		private static void Trim(Stack stack, int maxItemsAllowed)
		{
			// Reversing puts the oldest command on top, so the excess is removed from the old end.
			// Example: A to E with E newest and a limit of 3 drops A and B, then restores C, D, E
			// with E on top.
			Stack tempStack = new Stack(maxItemsAllowed);
			while(stack.Count > 0)
			{
				tempStack.Push(stack.Pop());
			}
			while (tempStack.Count > maxItemsAllowed)
			{
				AppCommand appCommand = (AppCommand) tempStack.Pop();
				if (appCommand.Destructive) _permanentlyDirty = true;
				appCommand.Dispose();
			}
			while(tempStack.Count > 0)
			{
				stack.Push(tempStack.Pop());
			}
		}
	}
}
