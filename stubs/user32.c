/*
 * Stand-in for Windows' user32 ToUnicode, for running the terminal on Linux under Mono, which
 * finds user32.dll as libuser32.so beside the exe. It gives the characters of a US keyboard
 * for a virtual-key code, with Shift taken from the key-state array.
 */
#include <stdint.h>

#define VK_SHIFT	0x10

static const char	digitsShifted[]	= ")!@#$%^&*(";
/* The OEM keys from VK_OEM_1 (0xBA) to VK_OEM_3 (0xC0) and from VK_OEM_4 (0xDB) to VK_OEM_7
   (0xDE), plain and shifted. */
static const char	oemFirst[]		= ";=,-./`";
static const char	oemFirstShifted[]	= ":+<_>?~";
static const char	oemSecond[]		= "[\\]'";
static const char	oemSecondShifted[]	= "{|}\"";
/* The number pad from VK_MULTIPLY (0x6A) to VK_DIVIDE (0x6F); the separator key gives none. */
static const char	numberPadSigns[]	= "*+\0-./";

int ToUnicode( unsigned virtualKey, unsigned scanCode, const unsigned char *keyState,
		uint16_t *buffer, int bufferSize, unsigned flags ) {
	int		shift = ( keyState[VK_SHIFT] & 0x80 ) != 0;
	char	c = 0;

	if( virtualKey >= 'A' && virtualKey <= 'Z' )
		c = shift ? virtualKey : virtualKey - 'A' + 'a';
	else if( virtualKey >= '0' && virtualKey <= '9' )
		c = shift ? digitsShifted[virtualKey - '0'] : virtualKey;
	else if( virtualKey >= 0x60 && virtualKey <= 0x69 )
		c = virtualKey - 0x60 + '0';
	else if( virtualKey >= 0x6A && virtualKey <= 0x6F )
		c = numberPadSigns[virtualKey - 0x6A];
	else if( virtualKey >= 0xBA && virtualKey <= 0xC0 )
		c = ( shift ? oemFirstShifted : oemFirst )[virtualKey - 0xBA];
	else if( virtualKey >= 0xDB && virtualKey <= 0xDE )
		c = ( shift ? oemSecondShifted : oemSecond )[virtualKey - 0xDB];
	else if( virtualKey == ' ' || virtualKey == '\r' || virtualKey == '\b' || virtualKey == '\t'
			|| virtualKey == 0x1B )
		c = virtualKey;		/* space, Enter (CR), Backspace, Tab and Esc are their own codes */

	if( c == 0 || bufferSize < 1 )
		return 0;
	buffer[0] = (unsigned char) c;
	if( bufferSize > 1 )
		buffer[1] = 0;
	return 1;
}//End ToUnicode
