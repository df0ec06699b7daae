/*
 * Sets up the "Create" command: its names, a menu label with the C accelerator, the ProUpdate
 * package it requires, and a factory returning a new instance.
 */
using System;
using System.Windows.Forms;
using Normero.PhotoFinale.Imaging;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale
{
	/// <summary>
	/// Summary description for CreateCommand.
	/// </summary>
	public class CreateCommand : AppCommand
	{
		public override AppCommand CreateInstance()
		{
			return new CreateCommand();
		}

		public CreateCommand() : base()
		{
			this.RequiredPackage = AppFeatures.ProUpdate;
			this.Name = "Create";
			this.DisplayName = "Create";
			this.MenuName = "&Create...";
		}

		public override void Action()
		{

		}
	}
}
