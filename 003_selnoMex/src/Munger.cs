namespace selnoMex
{
    using System;
    using System.Collections.Generic;

    using System.Reflection;

    /// <summary>
    /// A Munger is an object that can walk down a chain of aspect getters/setters.
    /// </summary>
    public static class Munger
    {
        /// <summary>
        /// Resolve the final value in the chain of aspect names, starting at target.
        /// </summary>
        /// <param name="target">The object to be pushed to</param>
        /// <param name="aspectName">A string naming a property, field or parameter-less method (e.g. "a.b.CalculateFoo")</param>
        /// <returns>The value returned by the aspect. If the aspect does not exist, the value will be a string describing the error.</returns>
        public static object GetValue(object target, string aspectName)
        {
            if (String.IsNullOrEmpty(aspectName))
                return null;

            List<string> parts = new List<string>(aspectName.Split('.'));

            // Walk the chain off aspect names, lookup up each aspect in turn using reflection
            foreach (string part in parts)
            {
                if (target == null)
                    break;

                try
                {
                    // Get the value of the property, field or parameter-less method named by the part
                    target = target.GetType().InvokeMember(
                        part,
                        BindingFlags.Public |
                        BindingFlags.NonPublic |
                        BindingFlags.Instance |
                        BindingFlags.GetProperty |
                        BindingFlags.GetField |
                        BindingFlags.InvokeMethod,
                        null,
                        target,
                        null); // no parameters => get a property or field or call a method
                }
                catch (System.MissingMethodException)
                {
                    // Maybe it's an array or something that implements the idexer property called "Item"
                    try
                    {
                        target = target.GetType().InvokeMember("Item",
                                                               BindingFlags.Public |
                                                               BindingFlags.Instance |
                                                               BindingFlags.GetProperty,
                                                               null,
                                                               target,
                                                               new object[] {part});
                    }
                    catch
                    {
                        return
                            String.Format("'{0}' is not a parameter-less method, property or field of type '{1}'", part,
                                          target.GetType());
                    }
                }
            }

            return target;
        }

        /// <summary>
        /// Set the value of last aspect in the chain of aspect names, starting at target.
        /// </summary>
        /// <param name="target">The object to be pushed to</param>
        /// <param name="aspectName">A string naming a property or setter name (e.g. "a.b.StructureName")</param>
        public static void SetValue(object target, string aspectName, object value)
        {
            if (String.IsNullOrEmpty(aspectName))
                return;

            List<string> parts = new List<string>(aspectName.Split('.'));

            // Walk the chain off aspect names, lookup up each aspect in turn using reflection
            for (int i = 0; i < parts.Count - 1; i++)
            {
                if (target == null)
                    break;

                try
                {
                    // Get the value of the property, field or parameter-less method named by the part
                    target = target.GetType().InvokeMember(
                        parts[i],
                        BindingFlags.Public |
                        BindingFlags.NonPublic |
                        BindingFlags.Instance |
                        BindingFlags.GetProperty |
                        BindingFlags.GetField |
                        BindingFlags.InvokeMethod,
                        null,
                        target,
                        null); // no parameters => get a property or field or call a method
                }
                catch (System.MissingMethodException) 
                {
                    // Maybe it's an array or something that implements the idexer property called "Item"
                    try 
                    {
                        target = target.GetType().InvokeMember("Item",
                                                               BindingFlags.Public | BindingFlags.Instance |
                                                               BindingFlags.GetProperty,
                                                               null,
                                                               target,
                                                               new object[] {parts[i]});
                    }
                    catch
                    {
                        return;
                    }
                }
            }

            if (target == null)
                return;

            // Set the new value for the property, field 
            string last = parts[parts.Count - 1];

            // First preference: Try to set a property or field
            try
            {
                target.GetType().InvokeMember(last, BindingFlags.SetProperty | BindingFlags.SetField | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, 
                                              null, target, new [] { value });
            }
            catch (System.MissingMethodException)
            {
                // Second preference: Try to call a method of that name with the value
                try 
                {
                    target.GetType().InvokeMember(last, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, 
                                                  null, target, new [] { value });

                }
                catch (System.MissingMethodException)
                {
                    // Third preference: Maybe it's an array of even an object that implements the indexer property called "Item"
                    try
                    {
                        target = target.GetType().InvokeMember("Item",
                                                               BindingFlags.Public | BindingFlags.Instance |
                                                               BindingFlags.SetProperty,
                                                               null,
                                                               target,
                                                               new object[] {last, value});
                    }
                    catch
                    {                        
                    }
                }
            }
        }
    }
}
