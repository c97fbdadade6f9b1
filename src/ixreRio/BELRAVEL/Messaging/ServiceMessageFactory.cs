/*
 * Turns a service type name into a new message creator. The name is parsed to a
 * BELRAVELServiceType, and a switch maps each of nine members to its own creator class. The
 * factory keeps no state between calls.
 */
using System;
using Bravilio.ixreRio.BELRAVEL.Messaging.Enums;

namespace Bravilio.ixreRio.BELRAVEL.Messaging
{
    /// <summary>
    /// Picks the message creator for a service type.
    /// </summary>
    public class ServiceMessageFactory
    {
        /// <summary>
        /// The name must match a BELRAVELServiceType member exactly, otherwise Enum.Parse throws.
        /// Every call returns a new creator.
        /// </summary>
        public IServiceMessageCreator createMessageFactory(string serviceType)
        {
            // Enum.Parse also accepts a numeric string, so "0" selects whichever member has the
            // value 0. A null name throws ArgumentNullException before the switch is reached.
            BELRAVELServiceType remoteServiceType = (BELRAVELServiceType)Enum.Parse(typeof(BELRAVELServiceType), serviceType);
            switch (remoteServiceType)
            {
                case (BELRAVELServiceType.DATASHEET_SERVICES):
                    return new DatasheetServiceMessageCreator();
                case (BELRAVELServiceType.EXPLORER_SERVICES):
                    return new ExplorerServiceMessageCreator();
                case (BELRAVELServiceType.GENERIC_SERVICES):
                    return new GenericServiceMessageCreator();
                case (BELRAVELServiceType.ADMIN_SERVICES):
                    return new AdminServiceMessageCreator();
                case (BELRAVELServiceType.DATAMODEL_SERVICES):
                    return new DataModelServiceMessageCreator();
                case (BELRAVELServiceType.MAPPING_SERVICES):
                    return new MappingServiceMessageCreator();
                case (BELRAVELServiceType.FILE_SERVICES):
                    return new FileServiceMessageCreator();
                case (BELRAVELServiceType.PACKAGE_SERVICES):
                    return new PackageServiceMessageCreator();
                case (BELRAVELServiceType.PFD_SERVICES):
                    return new PFDServiceMessageCreator();
                // Reached by any parsed value outside the nine cases, such as an undefined number,
                // which Enum.Parse does not reject.
                default:
                    throw new NotSupportedException("No message creator for " + serviceType);
            }
        }
    }
}
