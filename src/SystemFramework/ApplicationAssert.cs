/*
 * Throws ApplicationException with the message when a condition is false, and Check forwards to
 * CheckCondition. LineNumber returns the caller's source line; NoInlining keeps the caller's frame
 * in place, and the line is 0 without debug symbols.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace PryEcommerce.SystemFramework
{
	public class ApplicationAssert
	{
		public static int LineNumber
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get { return new StackFrame( 1, true ).GetFileLineNumber(); }
		}

		public static void CheckCondition( bool condition, string message, int lineNumber )
		{
			if( !condition ) throw new ApplicationException( message );
		}

		public static void Check( bool condition, string message, int lineNumber )
		{
			CheckCondition( condition, message, lineNumber );
		}
	}
}
