using System;
using System.Text;
using System.Reflection;

namespace UnitTestInterface
{
	/// <summary>
	/// Holds one reflective test case: the method name, its input arguments, the expected return
	/// value and the expected out values, indexed by parameter position.
	/// </summary>
	public class MethodTest
	{
        private string className;
        private string methodName;
        private object [] parameters;
        private object [] expectedOutParams;
        private object expectedReturn;
        private MethodInfo method;

        public MethodTest()
		{
        }

        // pass in everything
        public MethodTest( string methodName,
            object [] parameters, object [] expectedOutParams, object expectedReturn )
        {
            this.methodName = methodName;

            // The arrays are copied so later changes to the caller's arrays do not alter this
            // test. The copy is shallow, so array elements stay shared.
            this.parameters = new object[parameters.Length];
            parameters.CopyTo(this.parameters,0);

            this.expectedOutParams = new object[expectedOutParams.Length];
            expectedOutParams.CopyTo(this.expectedOutParams,0);

            this.expectedReturn = expectedReturn;
        }

        /// <summary>
        /// The copy constructor shares the element objects, not the arrays. className and method
        /// are not copied and are set again by TestIt.
        /// </summary>
        public MethodTest( MethodTest mt )
        {
            // copy all of the items into new arrays
            methodName = mt.methodName;

            parameters = new object[mt.parameters.Length];
            mt.parameters.CopyTo(parameters,0);

            expectedOutParams = new object[mt.expectedOutParams.Length];
            mt.expectedOutParams.CopyTo(expectedOutParams,0);

            expectedReturn = mt.expectedReturn;
        }

        // returns true if invoking the method returns expected results, false otherwise.  
        // Prints failure information, if method fails.
        public bool TestIt( Type classType, object classObj )
        {
            bool retVal = true;
            object returnObj = null;
            // Invoke writes out values back into the array it is given, so a fresh copy per run
            // keeps this.parameters as the pristine inputs.
            object [] parameters = new object[this.parameters.Length];
 
            className = classType.FullName;
            try
            {   
                // GetMethod by name alone throws AmbiguousMatchException for overloaded methods.
                // That exception is caught below and reported as a failure.
                method = classType.GetMethod(methodName);
                this.parameters.CopyTo(parameters,0);
		        returnObj = method.Invoke(classObj, parameters);   // this also sets parameters
                // Values are compared by their ToString text, so 1 (int) and "1" (string) count as
                // equal. A void method returns null here, which throws and is reported as an
                // exception failure.
                if( returnObj.ToString() != expectedReturn.ToString() )
                {
                    WriteTestItFailure( "Unexpected Return value: ", returnObj, parameters );
                    retVal = false;
                }
                else {           // check output parameters
                    // The out values are checked only when the return value matched, and the first
                    // mismatch stops the loop. expectedOutParams must be at least as long as the
                    // method's parameter list, with entries at the out positions.
                    for( int i=0; i<method.GetParameters().Length; i++ )
                    {   if( method.GetParameters()[i].IsOut == true )
                        {   if( ParamsEqual(parameters[i], expectedOutParams[i] )==false )
                            {   WriteTestItFailure( "Unexpected Out parameter value: ", returnObj, parameters );
                                retVal = false; break;
                            }
                        }
                    }
                }
            }
            catch( Exception e )
            {
                WriteTestItFailure( "Unexpected Exception caught: " + e.Message + " ", returnObj, parameters );		
                retVal = false;
            }
            return retVal;
        }

        // a recursive method that compares out parameters
        private bool ParamsEqual( object o1, object o2 )
        {
            // Arrays must have the same length and are compared element by element. bool[] cannot be cast to
            // object[], so it is boxed into a new object[] first. Other arrays, such as
            // int[], are copied into a new object[] as well.
            object [] oa, ob;
            if( o1.GetType().IsArray == true )
            {   if(o1.GetType().FullName == "System.Boolean[]" ) 
                {   bool[] b1 = (bool [])o1;
                    bool[] b2 = (bool [])o2;
                    oa = new object[b1.Length];
                    b1.CopyTo( oa, 0 );
                    ob = new object[b2.Length];
                    b2.CopyTo( ob, 0 );
                }
                else {
                    oa = new object[((Array)o1).Length]; ((Array)o1).CopyTo( oa, 0 );
                    ob = new object[((Array)o2).Length]; ((Array)o2).CopyTo( ob, 0 );
                }
                if( oa.Length != ob.Length )
                {   return false;
                }
                for( int i=0; i<oa.Length; i++ )
                {   if( ParamsEqual( oa[i], ob[i]) == false )
                    {   return false;
                    }
                }
            }
            else 
            {   if( o1.ToString() != o2.ToString() )
                {   return false;
                }
            }
            return true;
        }

        // creates a string expressing failure information and writes it out
        private void WriteTestItFailure(string context, object returnObj, object [] outParameters )
        {
            StringBuilder sb = new StringBuilder(context);
            Console.WriteLine( sb.ToString() );			// print context 
            // The report uses the fields, not the per-run copies, so the parameter line shows the
            // original inputs. outParameters holds the values after the call.
            sb = new StringBuilder( className );
            sb.Append( "." );
            sb.Append( methodName );
            sb.Append( "( " );
            try
            {   if( method != null )
                {   for( int i=0; i<parameters.Length; i++ )
                    {   sb.Append(method.GetParameters()[i].Name);
                        sb.Append( "=" );
                        sb.Append( parameters[i].ToString() );		// print test inputs
                        sb.Append( ", " );
                    }
                    // This drops the trailing ", ". When there are no parameters it removes the "(
                    // " instead.
                    sb.Remove(sb.Length - 2, 2);
                    sb.Append( " ) failed with " );
                    Console.WriteLine( sb.ToString() );			// print context
                    sb = new StringBuilder( " Return value: " );
                    // returnObj stays null when Invoke threw, so only "Expected:" is shown.
                    if( returnObj != null )                         // only do this if no exception
                        sb.Append( returnObj.ToString() );
                    sb.Append( " Expected: " );
                    sb.Append( expectedReturn.ToString() );

                    // if the method has any out parameters, print those too.
                    bool atLeastOneOutParameter = false;
                    for( int i=0; i<method.GetParameters().Length; i++ )
                    {   if( method.GetParameters()[i].IsOut == true )
                        {   atLeastOneOutParameter = true;
                            break;
                        }
                    }
                    if( (atLeastOneOutParameter==true) && (outParameters != null ))
                    {   Console.WriteLine(sb.ToString());
                        sb = new StringBuilder( " Returned parameters: (" );
                        for( int i=0; i<outParameters.Length; i++ ) 
                        {   sb.Append(method.GetParameters()[i].Name);
                            sb.Append( "=" );
                            sb.Append( outParameters[i].ToString() );
                            sb.Append( ", " );
                        } 
                        sb.Remove(sb.Length - 2, 2);
                        sb.Append( ") Expected: " );			// print expected out params
                        for( int i=0; i<outParameters.Length; i++ ) 
                        {   sb.Append(method.GetParameters()[i].Name);
                            sb.Append( "=" );
                            sb.Append( expectedOutParams[i].ToString() );
                            sb.Append( ", " );
                        }
                        sb.Remove(sb.Length - 2, 2);
                        sb.Append( ")" );
                    } // end if
                }
            }
            catch( Exception e ) 
            { 
                // Any error while formatting, such as a null argument, is appended so that the
                // partial report still prints.
                sb.Append( " Exception caught in WriteTestItFailure: " );
                sb.Append( e.Message );
            }
            Console.WriteLine( sb.ToString() );			// print 
            Console.WriteLine( "" );
        }
    }
}
