/* Stand-in for the device's waveOut entries of coredll.dll (WaveParser in 007): a plain sound device
   with no speaker. It takes PCM, plays one buffer at a time by consuming its bytes at the format's
   byte rate (looping as the header asks, until waveOutReset), and raises WOM_OPEN, WOM_DONE and
   WOM_CLOSE through the CALLBACK_FUNCTION given to waveOutOpen. */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <time.h>

#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_ALLOCATED 4
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_BADERRNUM 9
#define WAVERR_BADFORMAT 32
#define WAVERR_STILLPLAYING 33

#define WOM_OPEN 0x3BB
#define WOM_CLOSE 0x3BC
#define WOM_DONE 0x3BD

#define WHDR_DONE 0x01
#define WHDR_PREPARED 0x02
#define WHDR_BEGINLOOP 0x04
#define WHDR_INQUEUE 0x10

#define CALLBACK_TYPEMASK 0x70000
#define CALLBACK_FUNCTION 0x30000
#define WAVE_MAPPER (-1)
#define WAVE_FORMAT_PCM 1
#define DEVICES 16

typedef struct {
	uint16_t wFormatTag, nChannels;
	uint32_t nSamplesPerSec, nAvgBytesPerSec;
	uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;

/* As WaveParser.WAVEHDR lays it out. */
typedef struct {
	char *lpData;
	int32_t dwBufferLength, dwBytesRecorded, dwUser, dwFlags, dwLoops;
	void *lpNext;
	int32_t reserved;
} WAVEHDR;

typedef void (*wave_callback)(int hwo, unsigned msg, unsigned instance, unsigned dw1, unsigned dw2);

static struct device {
	int open, playing, reset;
	wave_callback callback;
	unsigned instance;
	uint32_t rate;
	WAVEHDR *hdr;
	const char *data;
	int32_t length, loops;
	volatile char sink;
	pthread_cond_t wake;
} devices[DEVICES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void notify(wave_callback callback, int hwo, unsigned msg, unsigned instance, WAVEHDR *hdr)
{
	if (callback)
		callback(hwo, msg, instance, (unsigned)(uintptr_t)hdr, 0);
}

/* The open device a handle names, or NULL; called under lock. */
static struct device *device(int hwo)
{
	return hwo > 0 && hwo <= DEVICES && devices[hwo - 1].open ? &devices[hwo - 1] : NULL;
}

int waveOutOpen(int *phwo, int id, const WAVEFORMATEX *format, void *callback, int instance, int flags)
{
	*phwo = 0;
	if (id != WAVE_MAPPER && id != 0)
		return MMSYSERR_BADDEVICEID;
	if (format->wFormatTag != WAVE_FORMAT_PCM || format->nChannels == 0 || format->nBlockAlign == 0 ||
	    format->nAvgBytesPerSec == 0)
		return WAVERR_BADFORMAT;
	pthread_mutex_lock(&lock);
	int hwo = 1;
	while (hwo <= DEVICES && devices[hwo - 1].open)
		hwo++;
	if (hwo > DEVICES) {
		pthread_mutex_unlock(&lock);
		return MMSYSERR_ALLOCATED;
	}
	struct device *dev = &devices[hwo - 1];
	dev->open = 1;
	dev->playing = 0;
	dev->callback = (flags & CALLBACK_TYPEMASK) == CALLBACK_FUNCTION ? (wave_callback)callback : NULL;
	dev->instance = (unsigned)instance;
	dev->rate = format->nAvgBytesPerSec;
	pthread_cond_init(&dev->wake, NULL);
	pthread_mutex_unlock(&lock);
	*phwo = hwo;
	notify(dev->callback, hwo, WOM_OPEN, dev->instance, NULL);
	return 0;
}

int waveOutPrepareHeader(int hwo, WAVEHDR *hdr, int size)
{
	pthread_mutex_lock(&lock);
	int rc = device(hwo) ? 0 : MMSYSERR_INVALHANDLE;
	if (rc == 0)
		hdr->dwFlags = (hdr->dwFlags | WHDR_PREPARED) & ~WHDR_DONE;
	pthread_mutex_unlock(&lock);
	return rc;
}

int waveOutUnprepareHeader(int hwo, WAVEHDR *hdr, int size)
{
	pthread_mutex_lock(&lock);
	struct device *dev = device(hwo);
	int rc = !dev ? MMSYSERR_INVALHANDLE : dev->playing ? WAVERR_STILLPLAYING : 0;
	if (rc == 0)
		hdr->dwFlags &= ~WHDR_PREPARED;
	pthread_mutex_unlock(&lock);
	return rc;
}

/* Consumes the buffer a byte at a time at the format's rate, each pass of the loop again, until the
   passes are done or waveOutReset; then the buffer is done. */
static void *play(void *arg)
{
	struct device *dev = arg;
	pthread_mutex_lock(&lock);
	struct timespec start, at;
	clock_gettime(CLOCK_REALTIME, &start);
	int64_t consumed = 0;
	for (int32_t pass = 0; pass < dev->loops && dev->length > 0 && !dev->reset; pass++) {
		for (int32_t i = 0; i < dev->length && !dev->reset; i++, consumed++) {
			dev->sink = dev->data[i];
			if (consumed % dev->rate == 0 || i == dev->length - 1) {
				/* Waits until the byte after this one is due. */
				int64_t ns = start.tv_nsec + (consumed + 1) * 1000000000 / dev->rate;
				at.tv_sec = start.tv_sec + ns / 1000000000;
				at.tv_nsec = ns % 1000000000;
				while (!dev->reset && pthread_cond_timedwait(&dev->wake, &lock, &at) != ETIMEDOUT)
					;
			}
		}
	}
	dev->playing = 0;
	wave_callback callback = dev->callback;
	unsigned instance = dev->instance;
	WAVEHDR *hdr = dev->hdr;
	int hwo = (int)(dev - devices) + 1;
	pthread_mutex_unlock(&lock);
	notify(callback, hwo, WOM_DONE, instance, hdr);
	return NULL;
}

int waveOutWrite(int hwo, WAVEHDR *hdr, int size)
{
	pthread_mutex_lock(&lock);
	struct device *dev = device(hwo);
	int rc = !dev ? MMSYSERR_INVALHANDLE : dev->playing ? WAVERR_STILLPLAYING : 0;
	if (rc == 0) {
		dev->playing = 1;
		dev->reset = 0;
		dev->hdr = hdr;
		dev->data = hdr->lpData;
		dev->length = hdr->dwBufferLength;
		dev->loops = hdr->dwFlags & WHDR_BEGINLOOP ? hdr->dwLoops : 1;
		hdr->dwFlags |= WHDR_INQUEUE;
		pthread_t player;
		pthread_create(&player, NULL, play, dev);
		pthread_detach(player);
	}
	pthread_mutex_unlock(&lock);
	return rc;
}

int waveOutReset(int hwo)
{
	pthread_mutex_lock(&lock);
	struct device *dev = device(hwo);
	if (dev) {
		dev->reset = 1;
		pthread_cond_signal(&dev->wake);
	}
	pthread_mutex_unlock(&lock);
	return dev ? 0 : MMSYSERR_INVALHANDLE;
}

int waveOutClose(int hwo)
{
	pthread_mutex_lock(&lock);
	struct device *dev = device(hwo);
	int rc = !dev ? MMSYSERR_INVALHANDLE : dev->playing ? WAVERR_STILLPLAYING : 0;
	wave_callback callback = dev ? dev->callback : NULL;
	unsigned instance = dev ? dev->instance : 0;
	if (rc == 0) {
		pthread_cond_destroy(&dev->wake);
		dev->open = 0;
	}
	pthread_mutex_unlock(&lock);
	if (rc == 0)
		notify(callback, hwo, WOM_CLOSE, instance, NULL);
	return rc;
}

/* Text is UTF-16, as the CharSet.Unicode declaration passes it. */
int waveOutGetErrorText(int error, uint16_t *text, int size)
{
	const char *message;
	switch (error) {
	case MMSYSERR_BADDEVICEID: message = "There is no such sound device."; break;
	case MMSYSERR_ALLOCATED: message = "All sound devices are in use."; break;
	case MMSYSERR_INVALHANDLE: message = "The sound device handle is not valid."; break;
	case WAVERR_BADFORMAT: message = "The sound device plays PCM only."; break;
	case WAVERR_STILLPLAYING: message = "The sound device is still playing."; break;
	default: return MMSYSERR_BADERRNUM;
	}
	int i = 0;
	for (; message[i] && i < size - 1; i++)
		text[i] = (uint16_t)message[i];
	if (size > 0)
		text[i] = 0;
	return 0;
}
