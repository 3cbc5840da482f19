/*
 * Stand-in for the Windows IP Helper API (iphlpapi.dll) on Linux, with the three calls the
 * program makes through IPHelper: AddIPAddress and DeleteIPAddress add and remove an IPv4 address
 * on a network card (through netlink), SendARP asks by ARP whether an address answers on the card
 * that holds the source address. Built as libiphlpapi.so beside the program, where Mono finds it
 * for DllImport("iphlpapi.dll"). Addresses are in network byte order, as on Windows.
 */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <linux/if_packet.h>
#include <linux/netlink.h>
#include <linux/rtnetlink.h>
#include <net/ethernet.h>
#include <net/if.h>
#include <net/if_arp.h>
#include <poll.h>
#include <stdint.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_GEN_FAILURE 31
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87
#define MAX_CONTEXTS 64

/* What AddIPAddress added, so DeleteIPAddress can take it away again; the context is slot + 1. */
static struct { uint32_t address; int prefix; int ifindex; int used; } contexts[MAX_CONTEXTS];

static int change_address(int type, int flags, uint32_t address, int prefix, int ifindex)
{
    struct {
        struct nlmsghdr header;
        struct ifaddrmsg message;
        char attributes[64];
    } request;
    memset(&request, 0, sizeof(request));
    request.header.nlmsg_len = NLMSG_LENGTH(sizeof(struct ifaddrmsg));
    request.header.nlmsg_type = type;
    request.header.nlmsg_flags = NLM_F_REQUEST | NLM_F_ACK | flags;
    request.message.ifa_family = AF_INET;
    request.message.ifa_prefixlen = prefix;
    request.message.ifa_index = ifindex;
    int kinds[2] = { IFA_LOCAL, IFA_ADDRESS };
    for (int i = 0; i < 2; i++) {
        struct rtattr *attribute = (struct rtattr *)((char *)&request + NLMSG_ALIGN(request.header.nlmsg_len));
        attribute->rta_type = kinds[i];
        attribute->rta_len = RTA_LENGTH(sizeof(address));
        memcpy(RTA_DATA(attribute), &address, sizeof(address));
        request.header.nlmsg_len = NLMSG_ALIGN(request.header.nlmsg_len) + attribute->rta_len;
    }
    int fd = socket(AF_NETLINK, SOCK_RAW, NETLINK_ROUTE);
    if (fd < 0)
        return ERROR_GEN_FAILURE;
    struct sockaddr_nl kernel = { .nl_family = AF_NETLINK };
    char answer[512];
    int result = ERROR_GEN_FAILURE;
    if (sendto(fd, &request, request.header.nlmsg_len, 0, (struct sockaddr *)&kernel, sizeof(kernel)) >= 0) {
        ssize_t length = recv(fd, answer, sizeof(answer), 0);
        struct nlmsghdr *reply = (struct nlmsghdr *)answer;
        if (length >= (ssize_t)NLMSG_LENGTH(sizeof(struct nlmsgerr)) && reply->nlmsg_type == NLMSG_ERROR
            && ((struct nlmsgerr *)NLMSG_DATA(reply))->error == 0)
            result = NO_ERROR;
    }
    close(fd);
    return result;
}

int AddIPAddress(uint32_t Address, uint32_t IpMask, uint32_t IfIndex, uint32_t *NTEContext, uint32_t *NTEInstance)
{
    int slot = 0;
    while (slot < MAX_CONTEXTS && contexts[slot].used)
        slot++;
    if (slot == MAX_CONTEXTS)
        return ERROR_GEN_FAILURE;
    int prefix = __builtin_popcount(IpMask);
    int result = change_address(RTM_NEWADDR, NLM_F_CREATE | NLM_F_EXCL, Address, prefix, IfIndex);
    if (result != NO_ERROR)
        return result;
    contexts[slot].address = Address;
    contexts[slot].prefix = prefix;
    contexts[slot].ifindex = IfIndex;
    contexts[slot].used = 1;
    *NTEContext = slot + 1;
    *NTEInstance = slot + 1;
    return NO_ERROR;
}

int DeleteIPAddress(uint32_t NTEContext)
{
    if (NTEContext < 1 || NTEContext > MAX_CONTEXTS || !contexts[NTEContext - 1].used)
        return ERROR_INVALID_PARAMETER;
    int slot = NTEContext - 1;
    int result = change_address(RTM_DELADDR, 0, contexts[slot].address, contexts[slot].prefix, contexts[slot].ifindex);
    contexts[slot].used = 0;
    return result;
}

struct arp_packet {
    uint16_t hardware, protocol;
    uint8_t hardware_length, protocol_length;
    uint16_t operation;
    uint8_t sender_mac[6];
    uint8_t sender_ip[4];
    uint8_t target_mac[6];
    uint8_t target_ip[4];
} __attribute__((packed));

/* The card whose address is SrcIP, with its own MAC. */
static int find_card(uint32_t SrcIP, char *name, uint8_t *mac)
{
    struct ifaddrs *all, *card;
    int found = 0;
    if (getifaddrs(&all) != 0)
        return 0;
    for (card = all; card != NULL && !found; card = card->ifa_next) {
        if (card->ifa_addr != NULL && card->ifa_addr->sa_family == AF_INET
            && ((struct sockaddr_in *)card->ifa_addr)->sin_addr.s_addr == SrcIP) {
            strncpy(name, card->ifa_name, IFNAMSIZ - 1);
            found = 1;
        }
    }
    freeifaddrs(all);
    struct ifreq request;
    memset(&request, 0, sizeof(request));
    strncpy(request.ifr_name, name, IFNAMSIZ - 1);
    int fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (!found || fd < 0 || ioctl(fd, SIOCGIFHWADDR, &request) != 0)
        found = 0;
    else
        memcpy(mac, request.ifr_hwaddr.sa_data, 6);
    if (fd >= 0)
        close(fd);
    return found;
}

static long elapsed_ms(struct timespec *start)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (now.tv_sec - start->tv_sec) * 1000 + (now.tv_nsec - start->tv_nsec) / 1000000;
}

int SendARP(uint32_t DestIP, uint32_t SrcIP, uint8_t *pMacAddr, uint32_t *PhyAddrLen)
{
    char name[IFNAMSIZ] = { 0 };
    uint8_t own_mac[6];
    if (*PhyAddrLen < 6 || !find_card(SrcIP, name, own_mac))
        return ERROR_INVALID_PARAMETER;
    int fd = socket(AF_PACKET, SOCK_DGRAM, htons(ETH_P_ARP));
    if (fd < 0)
        return ERROR_GEN_FAILURE;
    struct sockaddr_ll link = { .sll_family = AF_PACKET, .sll_protocol = htons(ETH_P_ARP),
                                .sll_ifindex = if_nametoindex(name), .sll_halen = 6 };
    memset(link.sll_addr, 0xff, 6);
    struct arp_packet question = { htons(ARPHRD_ETHER), htons(ETH_P_IP), 6, 4, htons(ARPOP_REQUEST) };
    memcpy(question.sender_mac, own_mac, 6);
    memcpy(question.sender_ip, &SrcIP, 4);
    memcpy(question.target_ip, &DestIP, 4);
    int result = ERROR_BAD_NET_NAME;
    struct timespec start;
    clock_gettime(CLOCK_MONOTONIC, &start);
    if (bind(fd, (struct sockaddr *)&link, sizeof(link)) == 0
        && sendto(fd, &question, sizeof(question), 0, (struct sockaddr *)&link, sizeof(link)) >= 0) {
        long left;
        while (result != NO_ERROR && (left = 1000 - elapsed_ms(&start)) > 0) {
            struct pollfd wait = { fd, POLLIN, 0 };
            struct arp_packet answer;
            if (poll(&wait, 1, left) <= 0)
                break;
            if (recv(fd, &answer, sizeof(answer), 0) == sizeof(answer) && answer.operation == htons(ARPOP_REPLY)
                && memcmp(answer.sender_ip, &DestIP, 4) == 0) {
                memcpy(pMacAddr, answer.sender_mac, 6);
                *PhyAddrLen = 6;
                result = NO_ERROR;
            }
        }
    }
    close(fd);
    return result;
}
