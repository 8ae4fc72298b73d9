/*
 * Turns uc480 camera-driver status values into readable English text. GetPublicMessage maps each
 * listed status to one fixed sentence through a single switch, and falls back to the enum's own
 * name for any other value. GetPrivateMessage builds on it by putting the status name and a colon
 * in front, so a log line carries both the symbolic code and its explanation. Neither method keeps
 * state or touches a field, so the result depends only on the status passed in, and the two can be
 * called in any order.
 */
namespace Thorlabs.TELDEVIA.ZalsaTia
{
    /// <summary>
    /// Being static with no fields, this class needs no instance or setup before either method is
    /// called.
    /// </summary>
    public static class IDSReturnCodes
    {
        /// <summary>
        /// Gets a long message, that includes the status and the message
        /// </summary>
        /// <param name="status">the IDS status code</param>
        /// <returns>long form message</returns>
        public static string GetPrivateMessage(uc480.Defines.Status status)
        {
            // Builds "NAME: text" by calling GetPublicMessage. For example, SUCCESS gives
            // "SUCCESS: Function executed successfully.". For a status with no case below, the
            // default branch also returns the name, so both halves show the same name. A value
            // with no named enum member prints as its number on both sides.
            return status.ToString() + ": " + GetPublicMessage(status);
        }

        /// <summary>
        /// Gets the message associated with the given IDS status code.
        /// </summary>
        /// <param name="status">The IDS status code</param>
        /// <returns>message itself</returns>
        public static string GetPublicMessage(uc480.Defines.Status status)
        {
            // Every case ends in a return, so no break is needed and exactly one branch runs per
            // call. C# rejects two case labels with the same constant value, so each listed status
            // maps to exactly one sentence.
            switch (status)
            {
                // This is the generic failure status, and its text adds no detail beyond that. The
                // specific statuses below carry the useful explanations.
                case uc480.Defines.Status.NO_SUCCESS:
                    return "General error.";

                // SUCCESS has its own sentence, so a caller can pass any return value here without
                // first filtering out the success case.
                case uc480.Defines.Status.SUCCESS:
                    return "Function executed successfully.";

                case uc480.Defines.Status.IO_REQUEST_FAILED:
                    // Long texts are split into string literals joined with +. Because both sides
                    // are constants, C# joins them at compile time into a single string.
                    return "An IO request from the uEye driver failed. Possibly the versions of "
                    + "the ueye_api.dll (API) and the driver file (ueye_usb.sys or ueye_eth.sys) do not match.";

                case uc480.Defines.Status.CANT_OPEN_DEVICE:
                    return "An attempt to initialize or select the camera failed (no camera connected or initialization error).";

                case uc480.Defines.Status.CANT_OPEN_REGISTRY:
                    return "Error opening a Windows registry key.";

                case uc480.Defines.Status.CANT_READ_REGISTRY:
                    return "Error reading settings from the Windows registry.";

                case uc480.Defines.Status.NO_IMAGE_MEM_ALLOCATED:
                    return "The driver could not allocate memory.";

                case uc480.Defines.Status.CANT_CLEANUP_MEMORY:
                    return "The driver could not release the allocated memory.";

                case uc480.Defines.Status.CANT_COMMUNICATE_WITH_DRIVER:
                    return "Communication with the driver failed because no driver has been loaded.";

                case uc480.Defines.Status.FUNCTION_NOT_SUPPORTED_YET:
                    return "The function is not supported yet.";

                case uc480.Defines.Status.INVALID_CAPTURE_MODE:
                    // Only the status reaches this method, so the text lists all three operating
                    // modes and cannot say which one is active.
                    return "The function can not be executed in the current camera operating mode (free run, trigger or standby).";

                case uc480.Defines.Status.INVALID_MEMORY_POINTER:
                    return "Invalid pointer or invalid memory ID.";

                case uc480.Defines.Status.FILE_WRITE_OPEN_ERROR:
                    return "File cannot be opened for writing or reading.";

                case uc480.Defines.Status.FILE_READ_OPEN_ERROR:
                    return "The file cannot be opened.";

                case uc480.Defines.Status.FILE_READ_INVALID_BMP_ID:
                    return "The specified file is not a valid bitmap file.";

                case uc480.Defines.Status.FILE_READ_INVALID_BMP_SIZE:
                    return "The bitmap size is not correct (bitmap too large).";

                case uc480.Defines.Status.NO_ACTIVE_IMG_MEM:
                    // The sentence names the two driver calls that make a memory active. This
                    // method only sees the status, so it cannot say which memory or sequence was
                    // involved.
                    return "No active image memory available. You must set the memory to active using "
                    + "the is_SetImageMem() function or create a sequence using the is_AddToSequence() function.";

                case uc480.Defines.Status.SEQUENCE_LIST_EMPTY:
                    return "The sequence list is empty and cannot be deleted.";

                case uc480.Defines.Status.CANT_ADD_TO_SEQUENCE:
                    return "The image memory is already included in the sequence and cannot be added again.";

                case uc480.Defines.Status.SEQUENCE_BUF_ALREADY_LOCKED:
                    return "The memory could not be locked. The pointer to the buffer is invalid.";

                case uc480.Defines.Status.INVALID_DEVICE_ID:
                    // The ID ranges appear only in this text; nothing in this class checks a
                    // device ID against them.
                    return "The device ID is invalid. Valid IDs start from 1 for USB cameras, and from 1001 for GigE cameras.";

                case uc480.Defines.Status.INVALID_BOARD_ID:
                    // Likewise, the range 1 through 255 is part of the message only and is not
                    // enforced here.
                    return "The board ID is invalid. Valid IDs range from 1 through 255.";

                case uc480.Defines.Status.ALL_DEVICES_BUSY:
                    return "All cameras are in use.";

                case uc480.Defines.Status.TIMED_OUT:
                    // The text is the same whatever wait or capture call produced the timeout,
                    // since no call details are passed in.
                    return "A timeout occurred. An image capturing process could not be terminated within the allowable period.";

                case uc480.Defines.Status.NULL_POINTER:
                    return "Invalid array.";

                case uc480.Defines.Status.INVALID_PARAMETER:
                    // The text cannot name the parameter that failed, because the status is the
                    // only input.
                    return "One of the submitted parameters is outside the valid range or is not supported for this sensor "
                    + "or is not available in this mode.";

                case uc480.Defines.Status.OUT_OF_MEMORY:
                    return "No memory could be allocated.";

                case uc480.Defines.Status.ACCESS_VIOLATION:
                    return "An internal error has occurred.";

                case uc480.Defines.Status.NO_USB20:
                    // Another constant string split in two; the second sentence adds the USB 1.1
                    // case to the same message.
                    return "The camera is connected to a port which does not support the USB 2.0 high-speed standard. "
                    + "Cameras without a memory board cannot be operated on a USB 1.1 port.";

                case uc480.Defines.Status.CAPTURE_RUNNING:
                    return "A capturing operation is in progress and must be terminated first.";

                case uc480.Defines.Status.IMAGE_NOT_PRESENT:
                    return "The requested image is not available in the camera memory or is no longer valid.";

                case uc480.Defines.Status.TRIGGER_ACTIVATED:
                    return "The function cannot be used because the camera is waiting for a trigger signal.";

                case uc480.Defines.Status.CRC_ERROR:
                    return "A CRC error-correction problem occurred while reading the settings.";

                case uc480.Defines.Status.NOT_YET_RELEASED:
                    return "This function has not been enabled yet in this version.";

                case uc480.Defines.Status.NOT_CALIBRATED:
                    return "The camera does not contain any calibration data.";

                case uc480.Defines.Status.WAITING_FOR_KERNEL:
                    return "The system is waiting for the kernel driver to respond.";

                case uc480.Defines.Status.NOT_SUPPORTED:
                    return "The camera model used here does not support this function or setting.";

                case uc480.Defines.Status.TRIGGER_NOT_ACTIVATED:
                    return "The function is not possible as trigger is disabled.";

                case uc480.Defines.Status.OPERATION_ABORTED:
                    // The text always speaks of a canceled save dialog, whatever call returned
                    // this status.
                    return "The dialog was canceled without a selection so that no file could be saved.";

                case uc480.Defines.Status.BAD_STRUCTURE_SIZE:
                    return "An internal structure has an incorrect size.";

                case uc480.Defines.Status.INVALID_BUFFER_SIZE:
                    return "The image memory has an inappropriate size to store the image in the desired format.";

                case uc480.Defines.Status.INVALID_PIXEL_CLOCK:
                    return "This setting is not available for the currently set pixel clock frequency.";

                case uc480.Defines.Status.INVALID_EXPOSURE_TIME:
                    return "This setting is not available for the currently set exposure time.";

                case uc480.Defines.Status.AUTO_EXPOSURE_RUNNING:
                    return "This setting cannot be changed while automatic exposure time control is enabled.";

                // The back-buffer statuses from here through ONLY_IN_BB_MODE get short one-line
                // labels rather than full explanations.
                case uc480.Defines.Status.CANNOT_CREATE_BB_SURF:
                    return "The BackBuffer surface cannot be created.";

                case uc480.Defines.Status.CANNOT_CREATE_BB_MIX:
                    return "The BackBuffer mix surface cannot be created.";

                case uc480.Defines.Status.BB_OVLMEM_NULL:
                    return "The BackBuffer overlay memory cannot be locked.";

                case uc480.Defines.Status.CANNOT_CREATE_BB_OVL:
                    return "The BackBuffer overlay memory cannot be created.";

                case uc480.Defines.Status.NOT_SUPP_IN_OVL_SURF_MODE:
                    return "Not supported in BackBuffer Overlay mode.";

                case uc480.Defines.Status.INVALID_SURFACE:
                    return "Back buffer surface invalid.";

                case uc480.Defines.Status.SURFACE_LOST:
                    return "Back buffer surface not found.";

                case uc480.Defines.Status.RELEASE_BB_OVL_DC:
                    return "Error releasing the overlay device context.";

                case uc480.Defines.Status.BB_TIMER_NOT_CREATED:
                    return "The back buffer timer could not be created.";

                case uc480.Defines.Status.BB_OVL_NOT_EN:
                    return "The back buffer overlay was not enabled.";

                case uc480.Defines.Status.ONLY_IN_BB_MODE:
                    return "Only possible in BackBuffer mode.";

                case uc480.Defines.Status.INVALID_COLOR_FORMAT:
                    return "Invalid color format.";

                case uc480.Defines.Status.INVALID_WB_BINNING_MODE:
                    return "Mono binning/mono sub-sampling do not support automatic white balance.";

                case uc480.Defines.Status.INVALID_I2C_DEVICE_ADDRESS:
                    return "Invalid I2C device address.";

                case uc480.Defines.Status.COULD_NOT_CONVERT:
                    return "The current image could not be processed.";

                case uc480.Defines.Status.TRANSFER_ERROR:
                    // The advice about lowering the pixel clock is part of the returned text, so
                    // callers that show this message pass it on to the user unchanged.
                    return "Transfer error. Frequent transfer errors can mostly be avoided by reducing the pixel clock setting.";

                case uc480.Defines.Status.PARAMETER_SET_NOT_PRESENT:
                    return "Parameter set is not present.";

                case uc480.Defines.Status.INVALID_CAMERA_TYPE:
                    return "The camera type defined in the .ini file does not match the current camera model.";

                case uc480.Defines.Status.INVALID_HOST_IP_HIBYTE:
                    return "Invalid HIBYTE of host address";

                case uc480.Defines.Status.CM_NOT_SUPP_IN_CURR_DISPLAYMODE:
                    return "The color mode is not supported in the current display mode.";

                case uc480.Defines.Status.NO_IR_FILTER:
                    return "No IR filter available";

                case uc480.Defines.Status.STARTER_FW_UPLOAD_NEEDED:
                    return "The camera's starter firmware is not compatible with the driver and needs to be updated.";

                // The DR_ statuses from here through DR_DEVICE_CAPS_INSUFFICIENT concern the
                // DirectRenderer display path and the graphics hardware it needs.
                case uc480.Defines.Status.DR_LIBRARY_NOT_FOUND:
                    return "The DirectRenderer library could not be found.";

                case uc480.Defines.Status.DR_DEVICE_OUT_OF_MEMORY:
                    return "Not enough graphics memory available.";

                case uc480.Defines.Status.DR_CANNOT_CREATE_SURFACE:
                    return "The image surface or overlay surface could not be created.";

                case uc480.Defines.Status.DR_CANNOT_CREATE_VERTEX_BUFFER:
                    return "The vertex buffer could not be created.";

                case uc480.Defines.Status.DR_CANNOT_CREATE_TEXTURE:
                    return "The texture could not be created.";

                case uc480.Defines.Status.DR_CANNOT_LOCK_OVERLAY_SURFACE:
                    return "The overlay surface could not be locked.";

                case uc480.Defines.Status.DR_CANNOT_UNLOCK_OVERLAY_SURFACE:
                    return "The overlay surface could not be unlocked.";

                case uc480.Defines.Status.DR_CANNOT_GET_OVERLAY_DC:
                    return "Could not get the device context handle for the overlay.";

                case uc480.Defines.Status.DR_CANNOT_RELEASE_OVERLAY_DC:
                    return "Could not release the device context handle for the overlay.";

                case uc480.Defines.Status.DR_DEVICE_CAPS_INSUFFICIENT:
                    return "Function is not supported by the graphics hardware.";

                case uc480.Defines.Status.INCOMPATIBLE_SETTING:
                    return "Because of other incompatible settings the function is not possible.";

                case uc480.Defines.Status.DR_NOT_ALLOWED_WHILE_DC_IS_ACTIVE:
                    return "A device context handle is still open in the application.";

                // The statuses from here through INVALID_CPU_IDLE_STATUS_FOR_NIC concern pairing,
                // subnet and IP settings shared between the camera and the PC's network card.
                case uc480.Defines.Status.DEVICE_ALREADY_PAIRED:
                    return "The device is already paired.";

                case uc480.Defines.Status.SUBNETMASK_MISMATCH:
                    return "The subnet mask of the camera and PC network card are different.";

                case uc480.Defines.Status.SUBNET_MISMATCH:
                    return "The subnet of the camera and PC network card are different.";

                case uc480.Defines.Status.INVALID_IP_CONFIGURATION:
                    return "The configuration of the IP address is invalid.";

                case uc480.Defines.Status.DEVICE_NOT_COMPATIBLE:
                    return "The device is not compatible to the drivers.";

                case uc480.Defines.Status.INVALID_IP_CONFIGURATION_SIZE_ON_NIC:
                    return "The settings for the image size of the camera are not compatible to the PC network card.";

                case uc480.Defines.Status.INVALID_IP_CONFIGURATION_ON_NIC:
                    return "The configuration of the network card is invalid.";

                case uc480.Defines.Status.INVALID_CPU_IDLE_STATUS_FOR_NIC:
                    return "The configuration of the CPU idle has failed.";

                // Any status without a case, including a value with no named member, falls back to
                // Enum.ToString(). That gives the member name, or the number for an unnamed value.
                // So the method returns text for every input and never returns null.
                default:
                    return status.ToString();
            }
        }
    }
}
