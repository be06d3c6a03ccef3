using ServiceClient.ApplicationService;
using Xunit;

public class TokenTests
{
  [Fact]
  public void MaskConversionsKeepOnlyTheFlagBitsInRange()
  {
    Assert.Equal(0x5u, Module1.ConvertTokenConfigToMask((TokenConfigurationTypes)0x105));
    Assert.Equal(0x7FFu, Module1.ConvertTokenOpTypeToMask((TokenOperationTypes)0xFFFF));
    Assert.Equal(0x7u, Module1.ConvertTokenMachineTypeToMask((TokenMachineTypes)0xFF));
    Assert.Equal(0x3Fu, Module1.ConvertTokenMillTypeToMask((TokenMillTypes)0xFF));
  }

  [Fact]
  public void OperationMatchesTokenByItsRules()
  {
    // Empty token masks match anything.
    Assert.True(Module1.DoesOperationMatchToken(0u, 0u, 0u, 0x3u, 0x1u, 0x1u));
    // Operation bits must all be in the token.
    Assert.True(Module1.DoesOperationMatchToken(0x6u, 0u, 0u, 0x2u, 0u, 0u));
    Assert.False(Module1.DoesOperationMatchToken(0x6u, 0u, 0u, 0x3u, 0u, 0u));
    // Machine types need one shared bit.
    Assert.True(Module1.DoesOperationMatchToken(0u, 0x3u, 0u, 0x2u, 0x6u, 0u));
    Assert.False(Module1.DoesOperationMatchToken(0u, 0x3u, 0u, 0x2u, 0x4u, 0u));
    // Mill types are checked for operation 1 or 8 alone.
    Assert.False(Module1.DoesOperationMatchToken(0u, 0u, 0x1u, 0x1u, 0u, 0x2u));
    Assert.False(Module1.DoesOperationMatchToken(0u, 0u, 0x1u, 0x8u, 0u, 0x2u));
    Assert.True(Module1.DoesOperationMatchToken(0u, 0u, 0x1u, 0x8u, 0u, 0x3u));
    Assert.True(Module1.DoesOperationMatchToken(0u, 0u, 0x1u, 0x9u, 0u, 0x2u));
  }
}
