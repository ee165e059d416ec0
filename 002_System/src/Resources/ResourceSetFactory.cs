/*
 * Separates resource-set creation from the concrete resource-set type. Each public
 * CreateResourceSet overload and the ResourceSetType property forward to a matching protected
 * abstract _do method. DefaultResourceSetFactory builds a RuntimeResourceSet from a file name, a
 * stream or an IResourceReader, throws NotSupportedException for the parameterless overload, and
 * reports typeof(RuntimeResourceSet) as its type.
 */
namespace System.Resources
{
	using System;
    using System.IO;
    using System.Security;
    using System.Security.Permissions;

    internal abstract class ResourceSetFactory {
		
		protected ResourceSetFactory () {}

        protected abstract ResourceSet _doCreateResourceSet();
        protected abstract ResourceSet _doCreateResourceSet(string zFileName);
        protected abstract ResourceSet _doCreateResourceSet(Stream stream);
        protected abstract ResourceSet _doCreateResourceSet (IResourceReader reader);
	    protected abstract Type _doGetType();

        /// <summary>
        /// These public entry points are not virtual, so subclasses change behaviour only by
        /// overriding the _do methods.
        /// </summary>
        public ResourceSet CreateResourceSet () {
            return _doCreateResourceSet ();
        }
        
        public ResourceSet CreateResourceSet (string zFileName) {
            return _doCreateResourceSet (zFileName);
        }
        
        public ResourceSet CreateResourceSet (Stream stream) {
            return _doCreateResourceSet (stream);
        }
        
        public ResourceSet CreateResourceSet (IResourceReader reader) {
            return _doCreateResourceSet (reader);
        }

        public Type ResourceSetType {
            get { return _doGetType();}
        }
    }
    
	internal class DefaultResourceSetFactory : ResourceSetFactory
	{
        /// <summary>
        /// Computed once when the type initializes, and returned by every _doGetType call.
        /// </summary>
        private static readonly Type k_ResourceSetType = typeof(RuntimeResourceSet);                            
        public DefaultResourceSetFactory()
        {
        }
        protected override ResourceSet _doCreateResourceSet()
        {
            // There is no source to build from, so the parameterless CreateResourceSet always
            // throws for this factory.
            throw new NotSupportedException();
        }
        protected override ResourceSet _doCreateResourceSet(string zFileName)
        {
            return new RuntimeResourceSet(zFileName);
        }
        protected override ResourceSet _doCreateResourceSet(Stream stream)
        {
            return new RuntimeResourceSet(stream);
        }
        protected override ResourceSet _doCreateResourceSet(IResourceReader reader)
        {
            return new RuntimeResourceSet(reader);
        } 
        protected override Type _doGetType()
        {
            return k_ResourceSetType;
        }
	}
}
