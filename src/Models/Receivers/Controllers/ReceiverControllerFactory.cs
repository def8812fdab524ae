/*
 * Maps between ReceiverControllerType values and concrete controller classes. FromEnum builds a
 * new instance, TypeFromEnum returns the class, and ToEnum classifies an existing object. The two
 * switches must list the same cases; unlisted values give null, and objects matching no class give
 * Unknown.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;

  public class ReceiverControllerFactory
  {
    public static ReceiverController FromEnum(ReceiverControllerType t)
    {
      switch (t)
      {
        case ReceiverControllerType.Hex:
          return new Hex();
        case ReceiverControllerType.MotionPlus:
          return new MotionPlus();
        case ReceiverControllerType.Standard433:
          return new Standard433();
        case ReceiverControllerType.Standard:
          return new Standard();
        case ReceiverControllerType.Flex868ManualControl:
          return new Flex868ManualController();
        case ReceiverControllerType.VirtualController:
          return new VirtualController();
        case ReceiverControllerType.Mix:
          return new Mix();
        case ReceiverControllerType.Default:
          return new Default();
        case ReceiverControllerType.PhoneController:
          return new PhoneController();
        // Unknown and any unlisted value return null, so callers must check the result before use.
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the class that FromEnum would build for the same value, or null.
    /// </summary>
    public static Type TypeFromEnum(ReceiverControllerType t)
    {
      switch (t)
      {
        case ReceiverControllerType.Hex:
          return typeof(Hex);
        case ReceiverControllerType.MotionPlus:
          return typeof(MotionPlus);
        case ReceiverControllerType.Standard433:
          return typeof(Standard433);
        case ReceiverControllerType.Standard:
          return typeof(Standard);
        case ReceiverControllerType.Flex868ManualControl:
          return typeof(Flex868ManualController);
        case ReceiverControllerType.VirtualController:
          return typeof(VirtualController);
        case ReceiverControllerType.Mix:
          return typeof(Mix);
        case ReceiverControllerType.Default:
          return typeof(Default);
        case ReceiverControllerType.PhoneController:
          return typeof(PhoneController);
        default:
          return null;
      }
    }


    /// <summary>
    /// o must not be null, since GetType is called on it first. Tests run in order and the first
    /// match wins, so a class deriving from an earlier-listed one reports that earlier type.
    /// Standard433 and Standard derive from separate branches, so neither shadows the other.
    /// </summary>
    public static ReceiverControllerType ToEnum(ReceiverController o)
    {
      Type type = o.GetType();

      if (o is Hex)
        return ReceiverControllerType.Hex;
      if (o is MotionPlus)
        return ReceiverControllerType.MotionPlus;
      if (o is Standard433)
        return ReceiverControllerType.Standard433;
      if (o is Standard)
        return ReceiverControllerType.Standard;
      if (o is Flex868ManualController)
        return ReceiverControllerType.Flex868ManualControl;
      if (o is VirtualController)
        return ReceiverControllerType.VirtualController;
      if (o is Mix)
        return ReceiverControllerType.Mix;
      if (o is Default)
        return ReceiverControllerType.Default;
      if (o is PhoneController)
        return ReceiverControllerType.PhoneController;
      // Returned for any controller type not matched above.
      return ReceiverControllerType.Unknown;
    }
  }
}
