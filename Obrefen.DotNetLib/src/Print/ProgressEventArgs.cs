using System;

namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	/// Carries a single progress value that cannot change after construction.
	/// </summary>
	public class ProgressEventArgs  : EventArgs
	{
		private readonly int m_progress;
		
		/// <summary>
		/// Initializes a new instance of <see cref="ProgressEventArgs"/>.
		/// </summary>
		/// <param name="progress">Progress.</param>
		public ProgressEventArgs(int progress)
		{
			m_progress = progress;
		}
		
		/// <summary>
		/// The amount of progress.
		/// </summary>
		public int Progress
		{
			get
			{
				return m_progress;
			}
		}
	}
}
