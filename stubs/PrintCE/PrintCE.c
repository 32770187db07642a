/* Stand-in for PrintCE.dll, the Windows CE printer SDK's ASCII printing functions that 003's PrintASCII
 * calls (built as libPrintCE.so, which Mono loads for "PrintCE.dll"). The bytes go where the port says:
 * ASCII_FILE to the file named by param, ASCII_NET to the TCP printer "host:port" in param,
 * ASCII_COM1..12 to /dev/ttyS0..11, ASCII_LPT1 to /dev/lp0, ASCII_USB to /dev/usb/lp0.
 * Infrared and Bluetooth ports can't be had here: Connect answers 0 (failed). */
#include <fcntl.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <termios.h>
#include <unistd.h>

enum { ASCII_IR, ASCII_COM1, ASCII_COM8 = 8, ASCII_FILE, ASCII_NET, ASCII_COM9, ASCII_COM12 = 14,
       ASCII_BLUETOOTH_BROADCOM, ASCII_BLUETOOTH_MICROSOFT, ASCII_LPT1, ASCII_USB };

static int out_fd = -1;
static int sent_bytes;

void ASCII_Init(const char *license_key) { (void)license_key; sent_bytes = 0; }

void ASCII_Disconnect(void)
{
	if (out_fd >= 0)
		close(out_fd);
	out_fd = -1;
}

void ASCII_UnInit(void) { ASCII_Disconnect(); }

static int connect_net(const char *param)
{
	char host[256];
	const char *colon = strrchr(param, ':');
	struct addrinfo hints, *res, *ai;
	int fd = -1;

	if (colon == NULL || colon - param >= (int)sizeof(host))
		return -1;
	memcpy(host, param, colon - param);
	host[colon - param] = 0;
	memset(&hints, 0, sizeof(hints));
	hints.ai_socktype = SOCK_STREAM;
	if (getaddrinfo(host, colon + 1, &hints, &res) != 0)
		return -1;
	for (ai = res; ai != NULL && fd < 0; ai = ai->ai_next) {
		fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
		if (fd >= 0 && connect(fd, ai->ai_addr, ai->ai_addrlen) != 0) {
			close(fd);
			fd = -1;
		}
	}
	freeaddrinfo(res);
	return fd;
}

int ASCII_Connect(int port, const char *param)
{
	char device[32];

	ASCII_Disconnect();
	sent_bytes = 0;
	if (port == ASCII_FILE)
		out_fd = open(param, O_WRONLY | O_CREAT | O_TRUNC, 0644);
	else if (port == ASCII_NET)
		out_fd = connect_net(param);
	else if ((port >= ASCII_COM1 && port <= ASCII_COM8) || (port >= ASCII_COM9 && port <= ASCII_COM12)) {
		snprintf(device, sizeof(device), "/dev/ttyS%d", port <= ASCII_COM8 ? port - ASCII_COM1 : port - ASCII_COM9 + 8);
		out_fd = open(device, O_WRONLY | O_NOCTTY);
	} else if (port == ASCII_LPT1)
		out_fd = open("/dev/lp0", O_WRONLY);
	else if (port == ASCII_USB)
		out_fd = open("/dev/usb/lp0", O_WRONLY);
	return out_fd >= 0;
}

int ASCII_SendArray(const unsigned char *array, int size)
{
	int done = 0;

	if (out_fd < 0)
		return 0;
	while (done < size) {
		ssize_t n = write(out_fd, array + done, size - done);
		if (n <= 0)
			return 0;
		done += n;
	}
	sent_bytes += done;
	return 1;
}

int ASCII_SendChar(unsigned char ch) { return ASCII_SendArray(&ch, 1); }

int ASCII_SendString(const char *str) { return ASCII_SendArray((const unsigned char *)str, (int)strlen(str)); }

/* 0: not connected, 1: connected */
int ASCII_GetState(void) { return out_fd >= 0; }

int ASCII_GetSentBytes(void) { return sent_bytes; }

/* version 2.60 */
int ASCII_GetVersion(void) { return 2600; }

void ASCII_SetComPortParam(int baud_rate, int f_parity, int parity, int stop_bits, int byte_size, int f_out_x,
	int f_in_x, int f_outx_cts_flow, int f_outx_dsr_flow, int f_dtr_control, int f_rts_control,
	int f_dsr_sensitivity, int f_tx_continue_on_xoff)
{
	struct termios tio;
	static const struct { int rate; speed_t speed; } rates[] = {
		{ 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 }, { 9600, B9600 }, { 19200, B19200 },
		{ 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 } };
	unsigned i;

	(void)f_outx_dsr_flow; (void)f_dtr_control; (void)f_rts_control; (void)f_dsr_sensitivity; (void)f_tx_continue_on_xoff;
	if (out_fd < 0 || tcgetattr(out_fd, &tio) != 0)
		return;
	cfmakeraw(&tio);
	for (i = 0; i < sizeof(rates) / sizeof(rates[0]); i++)
		if (rates[i].rate == baud_rate)
			cfsetspeed(&tio, rates[i].speed);
	tio.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB | CRTSCTS);
	tio.c_cflag |= byte_size == 7 ? CS7 : CS8;
	if (f_parity && parity == 1)
		tio.c_cflag |= PARENB | PARODD;
	else if (f_parity && parity == 2)
		tio.c_cflag |= PARENB;
	if (stop_bits == 2)
		tio.c_cflag |= CSTOPB;
	if (f_outx_cts_flow)
		tio.c_cflag |= CRTSCTS;
	if (f_out_x || f_in_x)
		tio.c_iflag |= (f_out_x ? IXON : 0) | (f_in_x ? IXOFF : 0);
	tcsetattr(out_fd, TCSANOW, &tio);
}
