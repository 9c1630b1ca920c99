// TELTATRO.ExceptionReportingKit: stand-in for the crash report dialog; the report is written to
// standard error.
using System;

namespace TELTATRO.ExceptionReportingKit
{
	public interface IExceptionController
	{
		void HandleException(Exception exception);
	}

	public class UIExceptionController : IExceptionController
	{
		public void HandleException(Exception exception)
		{
			Console.Error.WriteLine(exception);
		}
	}
}
